// Stand-in for Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs of the Infragistics WinForms controls: the arguments of the grid's event raised when a typed cell value can't be taken.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class CellDataErrorEventArgs : EventArgs
    {
        /// <summary>Whether the grid stays in edit mode on the cell.</summary>
        public bool StayInEditMode { get; set; } = true;

        /// <summary>Whether the grid shows its error message.</summary>
        public bool RaiseErrorEvent { get; set; } = true;
    }
}
