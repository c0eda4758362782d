// Stand-in for Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg)
        {
            Rows = rows;
            DisplayPromptMsg = displayPromptMsg;
        }

        public UltraGridRow[] Rows { get; }
        public bool DisplayPromptMsg { get; set; }
    }
}
