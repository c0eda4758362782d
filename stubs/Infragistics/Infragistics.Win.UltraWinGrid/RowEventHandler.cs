// Stand-in for Infragistics.Win.UltraWinGrid.RowEventHandler of the Infragistics WinForms controls: the handler of the grid's row events.
namespace Infragistics.Win.UltraWinGrid
{
    public delegate void RowEventHandler(object sender, RowEventArgs e);
}
