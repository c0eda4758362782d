// Stand-in for Infragistics.Win.UltraWinGrid.RowsCollection of the Infragistics WinForms controls: the rows of the grid, in order.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowsCollection : List<UltraGridRow>
    {
    }
}
