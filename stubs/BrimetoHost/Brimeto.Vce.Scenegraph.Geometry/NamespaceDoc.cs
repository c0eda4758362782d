// Stand-in for the namespace Brimeto.Vce.Scenegraph.Geometry of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scenegraph.Geometry
{
    internal static class NamespaceDoc
    {
    }
}
