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

        public SizingMode SizingMode { get; set; }
    }
}
