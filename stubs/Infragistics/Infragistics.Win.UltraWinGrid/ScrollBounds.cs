// Stand-in for Infragistics.Win.UltraWinGrid.ScrollBounds of the Infragistics WinForms controls: how far the grid scrolls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ScrollBounds
    {
        ScrollToLastItem,
        ScrollToFill,
    }
}
