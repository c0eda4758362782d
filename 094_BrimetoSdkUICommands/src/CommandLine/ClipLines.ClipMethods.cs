namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public partial class ClipLines
    {
        /// <summary>
        /// The clip method of the keyword chosen in the group (Inside where none is chosen), and that keyword's value.
        /// </summary>
        private static ClipMethod GetClipMethod(KeywordGroup clipMethod, out string keywordValue)
        {
            keywordValue = clipMethod?.CurrentKeyword?.Value ?? InsideKeyword;
            switch (keywordValue)
            {
                case OutsideKeyword:
                    return ClipMethod.Outside;
                case BreakKeyword:
                    return ClipMethod.Break;
                default:
                    return ClipMethod.Inside;
            }
        }
    }
}
