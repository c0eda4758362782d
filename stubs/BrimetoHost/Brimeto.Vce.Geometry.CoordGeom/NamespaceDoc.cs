// Stand-in for the namespace Brimeto.Vce.Geometry.CoordGeom of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Geometry.CoordGeom
{
    internal static class NamespaceDoc
    {
    }
}
