// Stand-in for Infragistics.Win.UltraWinGrid.RowEventArgs of the Infragistics WinForms controls: the arguments of the grid's row events (AfterRowUpdate).
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }
}
