// Stand-in for Infragistics.Win.UltraWinGrid.RowScrollRegionsCollection of the Infragistics WinForms controls: the grid's row scroll regions (one to begin with).
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowScrollRegionsCollection : List<RowScrollRegion>
    {
        public RowScrollRegionsCollection()
        {
            Add(new RowScrollRegion());
        }
    }
}
