// Stand-in for Infragistics.Win.UltraWinGrid.SortedColumnsCollection of the Infragistics WinForms controls: the columns a band sorts by, in order.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class SortedColumnsCollection : List<UltraGridColumn>
    {
        private readonly HashSet<UltraGridColumn> descending = new HashSet<UltraGridColumn>();

        public void Add(UltraGridColumn column, bool descending)
        {
            Add(column);
            if (descending)
            {
                this.descending.Add(column);
            }
        }

        public bool IsDescending(UltraGridColumn column) => descending.Contains(column);
    }
}
