// Stand-in for Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler of the Infragistics WinForms controls: the handler of the grid's event of that name.

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);
}
