// Stand-in for Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler of the Infragistics WinForms controls: the handler of the grid's event of that name.

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
}
