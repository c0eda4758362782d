// Stand-in for the namespace Brimeto.Vce.PointCloudIntegration.PointCloudSetModels of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.PointCloudIntegration.PointCloudSetModels
{
    internal static class NamespaceDoc
    {
    }
}
