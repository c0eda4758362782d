// Stand-in for Infragistics.Win.UltraWinGrid.CellEventHandler of the Infragistics WinForms controls: the handler of the grid's event of that name.

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void CellEventHandler(object sender, CellEventArgs e);
}
