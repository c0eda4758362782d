// Stand-in for Infragistics.Win.UltraWinGrid.RowScrollRegion of the Infragistics WinForms controls: a scroll region of the grid: which row shows first.

namespace Infragistics.Win.UltraWinGrid
{
    public class RowScrollRegion
    {
        public UltraGridRow FirstRow { get; private set; }

        public void ScrollRowIntoView(UltraGridRow row)
        {
            FirstRow = row;
        }

        /// <summary>The index of the row shown first.</summary>
        public int ScrollPosition => FirstRow?.Index ?? 0;

        /// <summary>Scrolls the region; the stand-in shows no rows, so only the first row's index moves.</summary>
        public void Scroll(RowScrollAction action)
        {
            var rows = FirstRow?.Grid?.Rows;
            if (rows == null || rows.Count == 0) return;
            int index = FirstRow.Index;
            switch (action)
            {
                case RowScrollAction.LineUp: index--; break;
                case RowScrollAction.LineDown: index++; break;
                case RowScrollAction.PageUp: index -= 20; break;
                case RowScrollAction.PageDown: index += 20; break;
                case RowScrollAction.Top: index = 0; break;
                case RowScrollAction.Bottom: index = rows.Count - 1; break;
            }
            FirstRow = rows[System.Math.Max(0, System.Math.Min(rows.Count - 1, index))];
        }

        public SizingMode SizingMode { get; set; }
    }
}
