// Stand-in for Brimeto.Vce.UI.Controls.PropertyGrid.PropertyGridColorSettings of the host application: the grid's colours (as the older grid's).
namespace Brimeto.Vce.UI.Controls.PropertyGrid
{
    public class PropertyGridColorSettings : Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGridColorSettings
    {
    }
}
