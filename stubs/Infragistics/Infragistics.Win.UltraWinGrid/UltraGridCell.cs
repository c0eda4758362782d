// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridCell of the Infragistics WinForms controls: a cell of a grid row: the row's value in one column.
using System;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridCell
    {
        public UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }

        /// <summary>The value of the bound data row in this column; setting it runs the grid's update events.</summary>
        public object Value
        {
            get => Row.ListObject is DataRowView view ? view[Column.Key] : null;
            set => Row.Grid?.UpdateCell(this, value);
        }

        public string Text => Value == null || Value == DBNull.Value ? string.Empty : Convert.ToString(Value);
    }
}
