// Stand-in for Infragistics.Win.HAlign of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win
{
    public enum HAlign
    {
        Default,
        Left,
        Center,
        Right,
    }
}
