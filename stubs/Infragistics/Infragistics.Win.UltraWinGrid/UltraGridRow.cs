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

        /// <summary>Deletes the row's data row and takes the row out of the grid (the stand-in asks no question, whatever
        /// the prompt flag); false when the row is bound to no data row.</summary>
        public bool Delete(bool displayPrompt)
        {
            if (!(ListObject is System.Data.DataRowView view))
                return false;
            view.Delete();
            Selected = false;
            if (Grid != null)
            {
                if (Grid.ActiveRow == this)
                    Grid.ActiveRow = null;
                Grid.Rows.Remove(this);
            }
            return true;
        }

        /// <summary>The keys of the columns whose cells are hidden in this row.</summary>
        internal System.Collections.Generic.HashSet<string> HiddenCells { get; } = new System.Collections.Generic.HashSet<string>();

        public Appearance Appearance { get; set; } = new Appearance();

        /// <summary>Deletes the row, prompting as the grid is set to (the stand-in asks no question).</summary>
        public bool Delete() => Delete(true);

        /// <summary>The activations set on single cells of this row, by column key.</summary>
        internal System.Collections.Generic.Dictionary<string, Activation> CellActivations { get; } = new System.Collections.Generic.Dictionary<string, Activation>();
    }
}
