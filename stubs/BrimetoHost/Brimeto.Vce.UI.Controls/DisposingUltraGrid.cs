// Stand-in for Brimeto.Vce.UI.Controls.DisposingUltraGrid of the host application: the host's data grid, which lets go of its data source when disposed.
using Infragistics.Win.UltraWinGrid;

namespace Brimeto.Vce.UI.Controls
{
    public class DisposingUltraGrid : UltraGrid
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DataSource = null;
            }
            base.Dispose(disposing);
        }
    }
}
