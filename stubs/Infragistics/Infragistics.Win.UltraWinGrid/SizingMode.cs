// Stand-in for Infragistics.Win.UltraWinGrid.SizingMode of the Infragistics WinForms controls: whether the user may size a scroll region.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SizingMode
    {
        Default,
        Free,
        Fixed,
    }
}
