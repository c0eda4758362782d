// Stand-in for Infragistics.Win.UltraWinGrid.CellsCollection of the Infragistics WinForms controls: the cells of a grid row, by column key.

namespace Infragistics.Win.UltraWinGrid
{
    public class CellsCollection
    {
        private readonly UltraGridRow row;

        public CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public UltraGridCell this[string key] => new UltraGridCell(row, row.Band.Columns[key]);

        public UltraGridCell this[UltraGridColumn column] => new UltraGridCell(row, column);

        /// <summary>The row's cells, one for each column of its band.</summary>
        public System.Collections.Generic.IEnumerator<UltraGridCell> GetEnumerator()
        {
            foreach (UltraGridColumn column in row.Band.Columns)
                yield return new UltraGridCell(row, column);
        }

        /// <summary>The cell of the column at this position in the band.</summary>
        public UltraGridCell this[int index] => new UltraGridCell(row, row.Band.Columns[index]);
    }
}
