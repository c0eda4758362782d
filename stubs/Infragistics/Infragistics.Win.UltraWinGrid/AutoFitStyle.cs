// Stand-in for Infragistics.Win.UltraWinGrid.AutoFitStyle of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle
    {
        None,
        ResizeAllColumns,
        ExtendLastColumn,
    }
}
