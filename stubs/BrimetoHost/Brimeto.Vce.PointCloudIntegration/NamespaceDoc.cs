// Stand-in for the namespace Brimeto.Vce.PointCloudIntegration of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.PointCloudIntegration
{
    internal static class NamespaceDoc
    {
    }
}
