/*
 * Adds a checkbox to a DataGridView column header. The header cell draws a checkbox glyph at its
 * left edge with the caption centred in the remaining width. A click inside the glyph flips the
 * checked state and raises OnCheckBoxClicked with the column index and the new state. The column
 * class installs that cell and handles the event by setting each editable cell in the column to
 * the header state. The hit test depends on positions recorded during Paint, so clicks compare
 * against the last painted layout.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EVNETO.GUI.Control
{
    #region For Header Checkbox

    public class DataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        /// <summary>
        /// Set in Paint and read in OnMouseClick. Before the first paint they are all zero.
        /// </summary>
        private Point _checkBoxLocation;
        private Size _checkBoxSize;
        private bool _checked;
        private Point _cellLocation = new Point();

        private System.Windows.Forms.VisualStyles.CheckBoxState _cbState =
            System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

        protected override void Paint(System.Drawing.Graphics graphics,
                                        System.Drawing.Rectangle clipBounds,
                                        System.Drawing.Rectangle cellBounds,
                                        int rowIndex,
                                        DataGridViewElementStates dataGridViewElementState,
                                        object value,
                                        object formattedValue,
                                        string errorText,
                                        DataGridViewCellStyle cellStyle,
                                        DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                        DataGridViewPaintParts paintParts)
        {
            // Passes empty value and formatted value so the base draws background and borders
            // without its own caption. The caption is drawn below, beside the checkbox.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, "", "", errorText, cellStyle, advancedBorderStyle, paintParts);
            Point p = new Point();
            Size s = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            p.X = cellBounds.Location.X;
            // Places the glyph at the cell's left edge, centred vertically. Example: a cell at
            // (100,0) that is 20 high with a 13-pixel glyph puts it at (100,4), because 13/2 is 6
            // in integer division.
            p.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (s.Height / 2);
            _cellLocation = cellBounds.Location;
            _checkBoxLocation = p;
            _checkBoxSize = s;
            // The caption area is the cell minus the glyph width on the left, and the text is
            // centred in it.
            Rectangle rectangle = new Rectangle(cellBounds.Location.X + s.Width,
                cellBounds.Location.Y,
                cellBounds.Width - s.Width,
                cellBounds.Height);
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            graphics.DrawString(value.ToString(), cellStyle.Font, Brushes.Black, rectangle, sf);
            if (_checked)
            {
                _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
            }
            else
            {
                _cbState = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            }
            CheckBoxRenderer.DrawCheckBox(graphics, _checkBoxLocation, _cbState);
        }

        /// <summary>
        /// e.X and e.Y are relative to the cell. Adding the cell location stored by Paint puts them
        /// in the same coordinates as the checkbox box. With the box at (100,4) and size 13, a
        /// click at (5,8) maps to (105,8), which is inside both ranges, so the state toggles.
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // find out where exactly we have been hit.
            Point p = new Point(e.X + _cellLocation.X,
                e.Y + _cellLocation.Y);

            if (p.X >= _checkBoxLocation.X &&
                p.X <= _checkBoxLocation.X + _checkBoxSize.Width &&
                p.Y >= _checkBoxLocation.Y &&
                p.Y <= _checkBoxLocation.Y + _checkBoxSize.Height)
            {
                _checked = !_checked;
                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(e.ColumnIndex, _checked);
                    this.DataGridView.InvalidateCell(this);
                }
            }

            base.OnMouseClick(e);
        }
    }

    [System.Drawing.ToolboxBitmap(typeof(DataGridViewCheckBoxColumn))]
    public class DataGridViewCheckBoxColumnWithCheckBoxHeaderCell : DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// Replaces the default header with the checkbox header and subscribes to it, so ticking
        /// the header updates this column's cells.
        /// </summary>
        public DataGridViewCheckBoxColumnWithCheckBoxHeaderCell()
        {
            DataGridViewCheckBoxHeaderCell dataGridCheckBoxHeaderCell =
                new DataGridViewCheckBoxHeaderCell();
            this.HeaderCell = dataGridCheckBoxHeaderCell;

            dataGridCheckBoxHeaderCell.OnCheckBoxClicked +=
                new CheckBoxClickedHandler(datagridViewCheckBoxHeaderCell_OnCheckBoxClicked);
        }
        /// <summary>
        /// Sets every row whose cell in the clicked column is not read-only to the header state.
        /// RefreshEdit runs first to discard any uncommitted value in the current cell, so it
        /// cannot override the new value. It runs again afterwards so the current cell shows the
        /// change.
        /// </summary>
        private void datagridViewCheckBoxHeaderCell_OnCheckBoxClicked(int columnIndex, bool state)
        {
            DataGridView.RefreshEdit();
            foreach (DataGridViewRow row in DataGridView.Rows)
            {
                if (row.Cells[columnIndex].ReadOnly == false)
                {
                    row.Cells[columnIndex].Value = state;
                }
            }
            DataGridView.RefreshEdit();
        }
    }

    #endregion
}
