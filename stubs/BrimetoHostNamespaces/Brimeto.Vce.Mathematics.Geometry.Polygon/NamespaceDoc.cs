// Stand-in for the namespace Brimeto.Vce.Mathematics.Geometry.Polygon of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Mathematics.Geometry.Polygon
{
    internal static class NamespaceDoc
    {
    }
}
