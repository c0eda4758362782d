// Stand-in for Infragistics.Win.UltraWinToolbars.DockedPosition of the Infragistics WinForms controls: the side of a form a dock area runs along.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition
    {
        Left,
        Right,
        Top,
        Bottom,
    }
}
