// Stand-in for Infragistics.Win.UltraWinGrid.Selected of the Infragistics WinForms controls: what is selected in the grid.

namespace Infragistics.Win.UltraWinGrid
{
    public class Selected
    {
        public SelectedRowsCollection Rows { get; } = new SelectedRowsCollection();
    }
}
