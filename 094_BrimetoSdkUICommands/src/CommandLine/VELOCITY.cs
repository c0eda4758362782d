namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Scrambled constant holder of the clip command (its keys, keyword values and shortcuts, settings key, messages and the
    /// minimum segment length of a boundary's outline): values chosen from their use.
    /// </summary>
    internal static class VELOCITY
    {
        public const string Controller_1305 = "ClipLines";
        public const string Controller_3987 = "ClipLines";
        public const string Controller_61175 = "SDK_Gui_Command_Lines_Clip";
        public static readonly KeywordValue Controller_99 = new KeywordValue("Break");
        public static readonly KeywordValue Controller_98 = new KeywordValue("Break");
        public static readonly KeywordValue Controller_58760 = new KeywordValue("Inside");
        public const string Controller_58048 = "I";
        public const string Controller_57806 = "O";
        public const string Controller_57867 = "B";
        public const string Controller_2961 = "Unexpected response to the boundary prompt";
        public const string Controller_2999 = "Unexpected response to the line prompt";
        public const string Core_003 = "ClipMethod";
        public const string Core_094 = "No transform given";
        public const double CutFill_33 = 0.001;

        internal static class Vce
        {
            public const string VCE_UI_KEYWORD_01 = "No project given";
        }

        /// <summary>A keyword value the current keyword of a group is compared with.</summary>
        internal sealed class KeywordValue
        {
            private readonly string value;

            public KeywordValue(string value) => this.value = value;

            public static bool operator ==(IKeyword keyword, KeywordValue other) => keyword != null && keyword.Equals(other?.value);

            public static bool operator !=(IKeyword keyword, KeywordValue other) => !(keyword == other);

            public override bool Equals(object obj) => obj is KeywordValue other && other.value == value;

            public override int GetHashCode() => value.GetHashCode();
        }
    }
}
