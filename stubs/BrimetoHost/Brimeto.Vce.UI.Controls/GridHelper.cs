// Stand-in for Brimeto.Vce.UI.Controls.GridHelper of the host application: the host's default look of its grids.
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Brimeto.Vce.UI.Controls
{
    public static class GridHelper
    {
        public static void SetDefaults(UltraGrid grid)
        {
            grid.DisplayLayout.GroupByBox.Hidden = true;
            grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        }

        /// <summary>Greys the text of the cells a row does not let the user edit.</summary>
        public static void SetNonActiveCellForeColor(UltraGridRow row)
        {
            foreach (UltraGridColumn column in row.Band.Columns)
            {
                if (column.CellActivation != Activation.AllowEdit)
                {
                    column.CellAppearance.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>Copies the selected rows to the clipboard as text: the visible columns' captions, then one line a row, tab-separated.</summary>
        public static void CopyRowsToClipBoard(UltraGrid grid)
        {
            if (grid.DisplayLayout.Bands.Count == 0) return;
            var columns = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(grid.DisplayLayout.Bands[0].Columns, c => !c.Hidden), c => c.Header.VisiblePosition));
            var text = new System.Text.StringBuilder();
            text.AppendLine(string.Join("\t", System.Linq.Enumerable.Select(columns, c => c.Header.Caption)));
            foreach (UltraGridRow row in grid.Rows)
                if (grid.Selected.Rows.Contains(row))
                    text.AppendLine(string.Join("\t", System.Linq.Enumerable.Select(columns, c => row.Cells[c].Text)));
            System.Windows.Forms.Clipboard.SetDataObject(text.ToString());
        }

        /// <summary>Shows the active cell's text in the active colour (the stand-in's grid draws nothing, so nothing changes).</summary>
        public static void SetActiveCellForeColor(UltraGrid grid)
        {
        }

        /// <summary>The host's look of a grid the user picks rows in: its defaults, rows selected whole.</summary>
        public static void SetPickerDefaults(UltraGrid grid)
        {
            SetDefaults(grid);
            grid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
        }
    }
}
