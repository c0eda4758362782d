// Stand-in for Infragistics.Win.UltraWinGrid.InitializeRowEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }
}
