// Stand-in for the namespace Vce.PointCloudIntegration.Library.Ecog of the host application's SDK: the parts import it; no member of it is called yet.
namespace Vce.PointCloudIntegration.Library.Ecog
{
    internal static class NamespaceDoc
    {
    }
}
