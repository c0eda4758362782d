// Stand-in for Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }
}
