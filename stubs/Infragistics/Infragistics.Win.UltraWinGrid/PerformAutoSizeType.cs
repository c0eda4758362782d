// Stand-in for Infragistics.Win.UltraWinGrid.PerformAutoSizeType of the Infragistics WinForms controls: which rows a column's auto-resize measures.
namespace Infragistics.Win.UltraWinGrid
{
    public enum PerformAutoSizeType
    {
        None,
        VisibleRows,
        AllRowsInBand,
    }
}
