// The arc input's keywords (short value, long shortcut form) and its radius
// setting key. The texts are choices.
namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
    /// <summary>
    /// Each field is a KeywordText made from a string literal by its implicit conversion, so a
    /// selected IKeyword matches a field when the keyword's Value equals that text.
    /// </summary>
    internal static class Resources
    {
        internal static readonly KeywordText CommandLineCommand_Keyword_Left_Short = "L";
        internal static readonly KeywordText CommandLineCommand_Keyword_Left_Long = "Left";
        internal static readonly KeywordText CommandLineCommand_Keyword_Right_Short = "R";
        internal static readonly KeywordText CommandLineCommand_Keyword_Right_Long = "Right";
        internal static readonly KeywordText CommandLineCommand_Keyword_Small_Short = "S";
        internal static readonly KeywordText CommandLineCommand_Keyword_Small_Long = "Small";
        /// <summary>
        /// The short value is "LA" rather than "L", so a keyword whose Value is "L" matches Left
        /// only and not Large.
        /// </summary>
        internal static readonly KeywordText CommandLineCommand_Keyword_Large_Short = "LA";
        internal static readonly KeywordText CommandLineCommand_Keyword_Large_Long = "Large";
        /// <summary>The side keywords by their values.</summary>
        internal static readonly KeywordText Common_Keyword_Left = CommandLineCommand_Keyword_Left_Short;
        /// <summary>
        /// Static readonly fields initialize in textual order, so these aliases must stay below the
        /// short fields they copy; placed above them, they would stay null.
        /// </summary>
        internal static readonly KeywordText Common_Keyword_Right = CommandLineCommand_Keyword_Right_Short;
        internal const string CommandSettings_Grading_StringDouble_Arc_Radius_Default = "Arc_Constant_Radius";
    }
}
