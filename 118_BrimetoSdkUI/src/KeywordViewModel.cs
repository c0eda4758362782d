/*
 * Wraps a keyword as a bindable view model, passing its value, shortcut and localized text through
 * from the wrapped instance and adding checked and default flags. Every change of the checked flag
 * after subscription emits this keyword through the control's keyword observable. Prefix and
 * Suffix split the localized text around the first occurrence of the shortcut key.
 */
using Brimeto.Vce.Utilities;
using ReactiveUI;
using System;
using System.Reactive.Linq;
using Brimeto.Vce.ManagementServices.Core;
using System.Linq.Expressions;

namespace Brimeto.Sdk.UI
{
    public sealed class KeywordViewModel : ReactiveObject, IKeyword, IEquatable<IKeyword>, IEquatable<string>
    {
        private bool _isChecked;
        private bool _isDefault;
        private readonly IKeyword _keywordImplementation;
        public bool IsChecked
        {
            get => _isChecked;
            set => this.RaiseAndSetIfChanged(ref _isChecked, value);
        }

        public bool IsDefault
        {
            get => _isDefault;
            set => _isDefault = value;
        }
        public KeywordViewModel(IKeyword keywordImplementation,ICommandLineControl<ICustomControl> control, bool isCurrent = false, bool isDefault = false)
        {
            IsDefault = isDefault;
            var param = Expression.Parameter(typeof(KeywordViewModel), ManagementServerHelpers.MustNotModifyString("KeywordViewModel_7"));
            var member = Expression.Property(param, typeof(KeywordViewModel).GetMethod("get_IsChecked"));
           // Skip(1) drops the value WhenAnyValue reports on subscribing, so only later changes of
           // IsChecked emit this keyword.
           this.WhenAnyValue(Expression.Lambda<Func<KeywordViewModel,bool>>(member, param)).Skip(1).Subscribe(a => control.KeywordObservable.EmitKeyword(this));
            IsChecked = isCurrent;
            _keywordImplementation = keywordImplementation;
        }

        public string Prefix
        {
            get
            {
                // For the text "Exit" with shortcut "x", the index is 1, so Prefix is "E" and
                // Suffix is "it".
                var indexOfShortcut = LocalizedString.IndexOf(ShortcutKey);
                return LocalizedString.Substring(0,indexOfShortcut);
            }
        }

        public string Suffix
        {
            get
            {
                var indexOfShortcut = LocalizedString.IndexOf(ShortcutKey);
                return LocalizedString.Substring(indexOfShortcut+ ShortcutKey.Length);
            }
        }
        public bool Equals(string? other)
        {
            // String equality compares only the wrapped Value, ordinally, and two nulls count as
            // equal.
            return string.Equals(Value, other);
        }

        public bool Equals(IKeyword other)
        {
            return _keywordImplementation.Equals(other);
        }

        public string Value => _keywordImplementation.Value;
        public string ShortcutKey => _keywordImplementation.ShortcutKey;
        public string LocalizedString => _keywordImplementation.LocalizedString;
    }
}
