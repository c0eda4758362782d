// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridRow of the Infragistics WinForms controls: a row of the grid, bound to one item of the data source.

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        public UltraGridRow(UltraGrid grid, UltraGridBand band, object listObject, int index)
        {
            Grid = grid;
            Band = band;
            ListObject = listObject;
            Index = index;
            Cells = new CellsCollection(this);
        }

        public UltraGrid Grid { get; }
        public UltraGridBand Band { get; }
        public object ListObject { get; }
        public int Index { get; }
        public int VisibleIndex => Index;
        public CellsCollection Cells { get; }

        public bool Selected
        {
            get => Grid != null && Grid.Selected.Rows.Contains(this);
            set
            {
                if (Grid == null) return;
                if (value && !Grid.Selected.Rows.Contains(this)) Grid.Selected.Rows.Add(this);
                if (!value) Grid.Selected.Rows.Remove(this);
            }
        }

        /// <summary>Whether a row filter hides the row (the stand-in filters nothing).</summary>
        public bool IsFilteredOut => false;

        /// <summary>Whether the row is hidden, by itself or its band.</summary>
        public bool HiddenResolved => IsFilteredOut;

        public Appearance Appearance { get; set; } = new Appearance();
    }
}
