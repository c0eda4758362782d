// Stand-in for Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }
}
