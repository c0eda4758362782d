// Stand-in for the namespace Brimeto.Vce.PointCloudExport of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.PointCloudExport
{
    internal static class NamespaceDoc
    {
    }
}
