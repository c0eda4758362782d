// Stand-in for Infragistics.Win.UltraWinGrid.ColumnsCollection of the Infragistics WinForms controls: the columns of a grid band, by key.
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class ColumnsCollection : KeyedCollection<string, UltraGridColumn>
    {
        protected override string GetKeyForItem(UltraGridColumn item) => item.Key;

        public bool Exists(string key) => Contains(key);

        /// <summary>Adds the designer's columns (UltraGridColumn items).</summary>
        public void AddRange(object[] columns)
        {
            foreach (var column in columns)
                Add((UltraGridColumn)column);
        }
    }
}
