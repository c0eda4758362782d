// Stand-in for Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid of the host application: the property grid's data grid, the host grid that lets go of its data source when disposed.
namespace Brimeto.Vce.UI.Controls.PropertyGrid
{
    public class DisposingUltraGrid : Brimeto.Vce.UI.Controls.DisposingUltraGrid
    {
    }
}
