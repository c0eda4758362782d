// Stand-in for Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler of the Infragistics WinForms controls: the handler of the grid's layout event.
namespace Infragistics.Win.UltraWinGrid
{
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
}
