// Stand-in for Infragistics.Win.UltraWinGrid.ScrollStyle of the Infragistics WinForms controls: how the grid scrolls while the scroll thumb is dragged.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ScrollStyle
    {
        Deferred,
        Immediate,
    }
}
