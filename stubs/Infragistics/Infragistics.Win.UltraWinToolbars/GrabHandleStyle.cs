// Stand-in for Infragistics.Win.UltraWinToolbars.GrabHandleStyle of the Infragistics WinForms controls: how a toolbar's grab handle looks.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum GrabHandleStyle
    {
        Default,
        None,
        Standard,
    }
}
