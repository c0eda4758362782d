// The arc input's setting keys and its "small arc" keyword.
namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
    internal static class KeywordConstants
    {
        /// <summary>The setting key of the arc's side (left or right).</summary>
        internal const string ArcSide = "Arc_Constant_Side";
        /// <summary>The setting key of the smaller or larger arc.</summary>
        internal const string ArcLargeSmall = "Arc_Constant_LargeSmall";
        /// <summary>The "small arc" keyword.</summary>
        internal static readonly KeywordText ArcSmall = Resources.CommandLineCommand_Keyword_Small_Short;
    }
}
