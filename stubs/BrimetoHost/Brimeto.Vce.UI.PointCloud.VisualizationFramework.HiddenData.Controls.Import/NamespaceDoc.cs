// Stand-in for the namespace Brimeto.Vce.UI.PointCloud.VisualizationFramework.HiddenData.Controls.Import of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.PointCloud.VisualizationFramework.HiddenData.Controls.Import
{
    internal static class NamespaceDoc
    {
    }
}
