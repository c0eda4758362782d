using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    ///     A developer Keyword class
    ///     https://msdn.microsoft.com/en-us/library/ms229058.aspx
    /// </summary>
    /// <remarks>
    ///     This class would normally just not inherit from IEquatable, however internally we perform equality checks on
    ///     the parameter, which if not derived may not be an instance of this class.
    /// </remarks>
    public sealed class Keyword : IKeyword, IEquatable<IKeyword>, IEquatable<string>
    {
        /// <summary>
        ///     Creates a new instance of a Keyword class.
        /// </summary>
        /// <param name="value">A non-localized string which represents the entire Keyword. Can also contain the ShortcutKey.</param>
        /// <param name="shortcutKey">An Alt key combination (ie. 'C' or 'CA') that represents the ShortcutKey.</param>
        /// <param name="localizedString">
        ///     A localized string from which the display name is generated; the shortcut key is used if not specified.
        /// </param>
        public Keyword(string value, string shortcutKey, string localizedString = null)
        {
            Value = value;
            ShortcutKey = shortcutKey == null ? null : shortcutKey.ToUpper();

            var toCompare = localizedString ?? shortcutKey;

            LocalizedString = GenerateDisplayName(toCompare, shortcutKey);
        }

        /// <summary>
        ///     Creates a new Keyword instance, that contains no hotkey, but has a literal keyword value.
        /// </summary>
        /// <param name="value"></param>
        public Keyword(string value) : this(value, string.Empty, string.Empty)
        {
        }

        /// <summary>
        ///     Same as <see cref="Value" />
        /// </summary>
        public bool Equals(string other)
        {
            return Equals(Value, other);
        }

        /// <summary>
        ///     Equality provider for generic type <see cref="IKeyword" />
        /// </summary>
        public bool Equals(IKeyword other)
        {
            return Equals(Value, other?.Value);
        }

        /// <summary>
        ///     The entire Keyword string emitted by the control, which must be unique for the control in question.
        /// </summary>
        public string Value { get; }

        /// <summary>
        ///     The shortcut key combination for the keyword.
        /// </summary>
        public string ShortcutKey { get; }

        /// <summary>
        ///     A localized version of <see cref="Value" />
        /// </summary>
        public string LocalizedString { get; }

        private static string GenerateDisplayName(string fullName, string shortcutKey)
        {
            if (string.IsNullOrEmpty(shortcutKey)) return fullName;
            if (fullName.ToUpper().Contains(shortcutKey.ToUpper()))
            {
                var idx = fullName.IndexOf(shortcutKey, StringComparison.OrdinalIgnoreCase);
                var firstHalf = fullName.Substring(0, idx + shortcutKey.Length).ToLower();
                var remainingKeyword = fullName.Substring(firstHalf.Length).ToLower();
                return firstHalf.Replace(shortcutKey.ToLower(), shortcutKey.ToUpper()) + remainingKeyword;
            }

            return $"({shortcutKey}) [{fullName}";
        }
    }
}
