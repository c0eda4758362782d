// Stand-in for the namespace Brimeto.Vce.UI.PointCloud.Controls.Viewer of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.PointCloud.Controls.Viewer
{
    internal static class NamespaceDoc
    {
    }
}
