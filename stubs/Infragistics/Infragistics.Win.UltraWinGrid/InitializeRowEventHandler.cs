// Stand-in for Infragistics.Win.UltraWinGrid.InitializeRowEventHandler of the Infragistics WinForms controls: the handler of the grid's event of that name.

namespace Infragistics.Win.UltraWinGrid
{
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
}
