// Stand-in for Infragistics.Win.UltraWinGrid.SelectedRowsCollection of the Infragistics WinForms controls: the selected rows of the grid.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    public class SelectedRowsCollection : List<UltraGridRow>
    {
    }
}
