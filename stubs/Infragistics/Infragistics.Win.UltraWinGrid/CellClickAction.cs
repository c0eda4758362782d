// Stand-in for Infragistics.Win.UltraWinGrid.CellClickAction of the Infragistics WinForms controls: what a click on a cell does.
namespace Infragistics.Win.UltraWinGrid
{
    public enum CellClickAction
    {
        Default,
        Edit,
        RowSelect,
        CellSelect,
        EditAndSelectText,
        ActivateOnly,
    }
}
