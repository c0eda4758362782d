// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridBand of the Infragistics WinForms controls: a band of the grid: the columns of one table of the data source.

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            ParentIndex = parentIndex;
        }

        public string Key { get; }
        public int ParentIndex { get; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        public SortedColumnsCollection SortedColumns { get; } = new SortedColumnsCollection();
        public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();
    }
}
