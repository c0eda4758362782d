// Stand-in for Infragistics.Win.TextTrimming of the Infragistics WinForms controls: how text too long for its element is cut.
namespace Infragistics.Win
{
    public enum TextTrimming
    {
        Default,
        None,
        Character,
        Word,
        EllipsisCharacter,
        EllipsisWord,
        EllipsisPath,
    }
}
