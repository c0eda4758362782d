// Stand-in for Infragistics.Win.UltraWinGrid.ColumnsCollection of the Infragistics WinForms controls: the columns of a grid band, by key.
using System.Collections.ObjectModel;

namespace Infragistics.Win.UltraWinGrid
{
    public class ColumnsCollection : KeyedCollection<string, UltraGridColumn>
    {
        protected override string GetKeyForItem(UltraGridColumn item) => item.Key;

        public bool Exists(string key) => Contains(key);
    }
}
