// Stand-in for Infragistics.Win.UltraWinGrid.CellClickAction of the Infragistics WinForms controls: what a click in a cell does.
namespace Infragistics.Win.UltraWinGrid
{
    public enum CellClickAction
    {
        Default,
        Edit,
        EditAndSelectText,
        RowSelect,
        CellSelect,
    }
}
