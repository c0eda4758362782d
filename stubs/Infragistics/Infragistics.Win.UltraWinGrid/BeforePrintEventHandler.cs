// Stand-in for Infragistics.Win.UltraWinGrid.BeforePrintEventHandler of the Infragistics WinForms controls: the handler of the grid's BeforePrint event.
namespace Infragistics.Win.UltraWinGrid
{
    public delegate void BeforePrintEventHandler(object sender, CancelablePrintEventArgs e);
}
