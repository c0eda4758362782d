// Stand-in for Infragistics.Win.UltraWinGrid.CancelablePrintEventArgs of the Infragistics WinForms controls: the arguments of the grid's BeforePrint event: the document to print, which a handler may cancel.
using System.ComponentModel;
using System.Drawing.Printing;

namespace Infragistics.Win.UltraWinGrid
{
    public class CancelablePrintEventArgs : CancelEventArgs
    {
        public CancelablePrintEventArgs(PrintDocument printDocument)
        {
            PrintDocument = printDocument;
        }

        public PrintDocument PrintDocument { get; }
    }
}
