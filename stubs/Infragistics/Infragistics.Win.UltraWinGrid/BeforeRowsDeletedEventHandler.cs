// Stand-in for Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler of the Infragistics WinForms controls: the handler of the grid's event of that name.
namespace Infragistics.Win.UltraWinGrid
{
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
}
