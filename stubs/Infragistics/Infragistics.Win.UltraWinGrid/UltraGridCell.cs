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

        /// <summary>Whether the cell is being edited: it is the grid's active cell while the grid is in edit mode.</summary>
        public bool IsInEditMode => Row.Grid != null && Row.Grid.ActiveCell != null && Row.Grid.ActiveCell.Row == Row && Row.Grid.ActiveCell.Column == Column
            && (Row.Grid.CurrentState & UltraGridState.InEdit) == UltraGridState.InEdit;

        /// <summary>The value the data row held before this edit.</summary>
        public object OriginalValue => Row.ListObject is DataRowView view && view.Row.HasVersion(DataRowVersion.Original) ? view.Row[Column.Key, DataRowVersion.Original] : Value;

        /// <summary>Whether the cell can be edited: its own activation where one is set, else its column's.</summary>
        public Activation Activation
        {
            get => Row.CellActivations.TryGetValue(Column.Key, out var activation) ? activation : Column.CellActivation;
            set => Row.CellActivations[Column.Key] = value;
        }

        public DefaultableBoolean TabStop { get; set; }

        /// <summary>Whether the cell is hidden (kept by its row, as cells are made on each look-up).</summary>
        public bool Hidden
        {
            get => Row.HiddenCells.Contains(Column.Key);
            set { if (value) Row.HiddenCells.Add(Column.Key); else Row.HiddenCells.Remove(Column.Key); }
        }

    }
}
