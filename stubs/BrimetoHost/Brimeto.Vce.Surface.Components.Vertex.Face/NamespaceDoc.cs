// Stand-in for the namespace Brimeto.Vce.Surface.Components.Vertex.Face of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Surface.Components.Vertex.Face
{
    internal static class NamespaceDoc
    {
    }
}
