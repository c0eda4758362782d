// Stand-in for Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventArgs of the Infragistics WinForms controls: the arguments of the grid's event of that name.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeRowFilterDropDownEventArgs : EventArgs
    {
        public BeforeRowFilterDropDownEventArgs(UltraGridColumn column, ValueList valueList)
        {
            Column = column;
            ValueList = valueList;
        }

        public UltraGridColumn Column { get; }
        public ValueList ValueList { get; }
    }
}
