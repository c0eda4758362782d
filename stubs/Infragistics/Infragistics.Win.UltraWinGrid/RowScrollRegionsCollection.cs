// Stand-in for Infragistics.Win.UltraWinGrid.RowScrollRegionsCollection of the Infragistics WinForms controls: the grid's row scroll regions (one region).
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowScrollRegionsCollection : List<RowScrollRegion>
    {
    }
}
