// Stand-in for Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler of the Infragistics WinForms controls: the handler of the grid's cell data error event.
namespace Infragistics.Win.UltraWinGrid
{
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);
}
