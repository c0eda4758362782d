// Stand-in for the namespace Brimeto.Vce.Geometry.Point of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Geometry.Point
{
    internal static class NamespaceDoc
    {
    }
}
