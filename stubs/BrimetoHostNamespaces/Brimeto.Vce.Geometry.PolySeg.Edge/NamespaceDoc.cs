// Stand-in for the namespace Brimeto.Vce.Geometry.PolySeg.Edge of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Geometry.PolySeg.Edge
{
    internal static class NamespaceDoc
    {
    }
}
