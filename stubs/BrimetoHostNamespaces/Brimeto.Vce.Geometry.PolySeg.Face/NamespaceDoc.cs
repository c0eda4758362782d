// Stand-in for the namespace Brimeto.Vce.Geometry.PolySeg.Face of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Geometry.PolySeg.Face
{
    internal static class NamespaceDoc
    {
    }
}
