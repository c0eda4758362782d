using System;
using System.Data;
using System.Windows.Forms;

namespace EVNETO.GUI.DataGridViewAutoFilter
{
    /// <summary>
    /// Column header cell that narrows the grid's bound rows to one value of its column.
    /// </summary>
    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        public bool Filtered { get; private set; }

        public string CurrentFilterValue { get; private set; }

        public DataGridViewAutoFilterColumnHeaderCell()
        {
        }

        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell)
        {
            this.Value = oldHeaderCell.Value;
            this.Style = oldHeaderCell.Style;
            this.ToolTipText = oldHeaderCell.ToolTipText;
            this.ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            this.Tag = oldHeaderCell.Tag;
        }

        public void UpdateFilter(string value)
        {
            var view = GetView(this.DataGridView);
            if (view == null || this.OwningColumn == null) { return; }
            CurrentFilterValue = value;
            Filtered = !string.IsNullOrEmpty(value);
            ApplyFilters(this.DataGridView, view);
        }

        public static void RemoveFilter(DataGridView grid)
        {
            if (grid == null) { return; }
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.HeaderCell is DataGridViewAutoFilterColumnHeaderCell cell)
                {
                    cell.Filtered = false;
                    cell.CurrentFilterValue = null;
                }
            }
            var view = GetView(grid);
            if (view != null) { view.RowFilter = string.Empty; }
        }

        private static void ApplyFilters(DataGridView grid, DataView view)
        {
            var parts = new System.Collections.Generic.List<string>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.HeaderCell is DataGridViewAutoFilterColumnHeaderCell cell && cell.Filtered)
                {
                    var name = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
                    parts.Add(string.Format("Convert([{0}], 'System.String') = '{1}'", name.Replace("]", "\\]"), cell.CurrentFilterValue.Replace("'", "''")));
                }
            }
            view.RowFilter = string.Join(" AND ", parts);
        }

        private static DataView GetView(DataGridView grid)
        {
            object source = grid?.DataSource;
            if (source is BindingSource bs)
            {
                source = bs.List;
            }
            switch (source)
            {
                case DataView dv: return dv;
                case DataTable dt: return dt.DefaultView;
                default: return null;
            }
        }
    }
}
