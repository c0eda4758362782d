// Stand-in for Brimeto.Vce.UI.Controls.GridHelper of the host application: the host's default look of its grids.
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Brimeto.Vce.UI.Controls
{
    public static class GridHelper
    {
        public static void SetDefaults(UltraGrid grid)
        {
            grid.DisplayLayout.GroupByBox.Hidden = true;
            grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        }

        /// <summary>Greys the text of the cells a row does not let the user edit.</summary>
        public static void SetNonActiveCellForeColor(UltraGridRow row)
        {
            foreach (UltraGridColumn column in row.Band.Columns)
            {
                if (column.CellActivation != Activation.AllowEdit)
                {
                    column.CellAppearance.ForeColor = Color.Gray;
                }
            }
        }
    }
}
