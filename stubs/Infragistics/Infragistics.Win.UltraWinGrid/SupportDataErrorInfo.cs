// Stand-in for Infragistics.Win.UltraWinGrid.SupportDataErrorInfo of the Infragistics WinForms controls: the values the parts name.

namespace Infragistics.Win.UltraWinGrid
{
    public enum SupportDataErrorInfo
    {
        Default,
        None,
        RowsOnly,
        CellsOnly,
        RowsAndCells,
    }
}
