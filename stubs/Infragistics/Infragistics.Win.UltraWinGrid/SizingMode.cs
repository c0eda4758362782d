// Stand-in for Infragistics.Win.UltraWinGrid.SizingMode of the Infragistics WinForms controls: whether a scroll region may be resized.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SizingMode
    {
        Default,
        Free,
        Fixed,
    }
}
