// Stand-in for Infragistics.Win.HAlign of the Infragistics WinForms controls: horizontal alignment of a text.
namespace Infragistics.Win
{
    public enum HAlign
    {
        Default,
        Left,
        Center,
        Right
    }
}
