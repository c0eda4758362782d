// Stand-in for Infragistics.Win.UltraWinGrid.CellEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell)
        {
            Cell = cell;
        }

        public UltraGridCell Cell { get; }
    }
}
