/*
 * Extends a double-buffered DataGridView so that clicking a checkbox inside a selection of several
 * cells in that column toggles all of them together. Each selected cell in the column gets the
 * opposite of the clicked cell's current value, not the opposite of its own. The bulk change
 * raises a "before" event, then sets the values and refreshes the edit, then raises an "after"
 * event. Any other click goes to the grid's default handling.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GARTEBEX.UI.Commands
{
    class DataGridViewMultipleCheckBoxCellsChanged : DataGridView
    {
        /// <summary>
        /// Raised once before any cell in a bulk toggle changes, and not for single-cell clicks.
        /// </summary>
        public event EventHandler BeforeMultipleCheckBoxesStateChanged;
        public event EventHandler AfterMultipleCheckBoxesStateChanged;

        private void OnBeforeMultipleCheckBoxesStateChanged()
        {
            EventHandler handler = BeforeMultipleCheckBoxesStateChanged;
            if (handler == null)
                return;
            handler.Invoke(this, new EventArgs());
        }

        private void OnAfterMultipleCheckBoxesStateChanged()
        {
            EventHandler handler = AfterMultipleCheckBoxesStateChanged;
            if (handler == null)
                return;
            handler.Invoke(this, new EventArgs());
        }

        public DataGridViewMultipleCheckBoxCellsChanged()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// Returns true only when it performed a bulk toggle, so the caller skips the base handler.
        /// </summary>
        private bool ProcessCheckboxClick(int columnIndex, int rowIndex)
        {
            // Negative indices mean a header was clicked, and headers are never bulk-toggled.
            if (columnIndex < 0 || rowIndex < 0)
                return false;

            if (!(Columns[columnIndex] is DataGridViewCheckBoxColumn))
                return false;

            // Find all of the selected cells that are in the same column as the one clicked on.
            var cellsAlsoChanging = SelectedCells
                .Cast<DataGridViewCell>()
                .Where(a => a.ColumnIndex == columnIndex)
                .Select(x => x.RowIndex);

            // If more than one row is selected, and the row that the checkbox was clicked in 
            // is also selected, include it in the modifications.
            if (cellsAlsoChanging.Count() <= 1)
                return false;

            if (!cellsAlsoChanging.Any(a => a == rowIndex))
                return false;

            var thisCell = Rows[rowIndex].Cells[columnIndex] as DataGridViewCheckBoxCell;
            // For example, if the clicked cell is true and rows 1, 2 and 5 are selected, all three
            // become FalseValue, including any that were already false.
            Action<DataGridViewCheckBoxCell> newValue = thisCell.Value.Equals(thisCell.TrueValue)
                ? (Action<DataGridViewCheckBoxCell>) (cell => cell.Value = cell.FalseValue)
                : (cell => cell.Value = cell.TrueValue);

            OnBeforeMultipleCheckBoxesStateChanged();
            foreach (var row in cellsAlsoChanging)
                newValue(Rows[row].Cells[columnIndex] as DataGridViewCheckBoxCell);
            // Refreshes the cell being edited so it shows the value just assigned.
            RefreshEdit();
            OnAfterMultipleCheckBoxesStateChanged();

            return true;
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Mouse-down and content-click both run the check, so a bulk toggle bypasses the base
            // handling of either event.
            if (ProcessCheckboxClick(e.ColumnIndex, e.RowIndex))
                return;
            
            base.OnCellMouseDown(e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            if (ProcessCheckboxClick(e.ColumnIndex, e.RowIndex))
                return;
            
            base.OnCellContentClick(e);
        }
    }
}
