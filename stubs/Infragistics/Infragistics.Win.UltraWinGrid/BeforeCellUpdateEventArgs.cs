// Stand-in for Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue)
        {
            Cell = cell;
            NewValue = newValue;
        }

        public UltraGridCell Cell { get; }
        public object NewValue { get; }
    }
}
