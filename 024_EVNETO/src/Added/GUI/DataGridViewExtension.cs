using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// Column sizing of the program's grids at the screen's DPI: designer widths are for 96 dpi.
    /// </summary>
    public static class DataGridViewExtension
    {
        /// <summary>
        /// The given columns share the width left over; without any, the last visible column does.
        /// </summary>
        public static void FillColumns(this DataGridView grid, params int[] columns)
        {
            if (grid.Columns.Count == 0)
            {
                return;
            }
            var targets = columns == null || columns.Length == 0
                ? new[] { grid.Columns.Cast<DataGridViewColumn>().Last(c => c.Visible).Index }
                : columns;
            foreach (var index in targets.Where(i => i >= 0 && i < grid.Columns.Count))
            {
                grid.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>Scales the column widths from 96 dpi to the screen's, except the columns given (which fill).</summary>
        public static void RescaleColumnsDPI(this DataGridView grid, params int[] except)
        {
            float scale = Scale(grid);
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (except != null && except.Contains(column.Index) || column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
                {
                    continue;
                }
                column.Width = (int)(column.Width * scale);
            }
        }

        /// <summary>Fits the header height to its text, at least the designer height scaled to the screen.</summary>
        public static void AutoResizeColumnHeadersHeightExt(this DataGridView grid)
        {
            int scaled = (int)(grid.ColumnHeadersHeight * Scale(grid));
            grid.AutoResizeColumnHeadersHeight();
            if (grid.ColumnHeadersHeight < scaled)
            {
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grid.ColumnHeadersHeight = scaled;
            }
        }

        private static float Scale(System.Windows.Forms.Control control)
        {
            using (Graphics g = control.CreateGraphics())
            {
                return g.DpiX / 96f;
            }
        }
    }
}
