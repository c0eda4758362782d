// Stand-in for Infragistics.Win.UltraWinGrid.BandEventHandler of the Infragistics WinForms controls: the handler of the grid's event of that name.

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void BandEventHandler(object sender, BandEventArgs e);
}
