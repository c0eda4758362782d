// Stand-in for the namespace Brimeto.Vce.Constants.DTM.PointCloud of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Constants.DTM.PointCloud
{
    internal static class NamespaceDoc
    {
    }
}
