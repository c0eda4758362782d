// Stand-in for the namespace Brimeto.Vce.GraphicsEngine.Scenegraph of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsEngine.Scenegraph
{
    internal static class NamespaceDoc
    {
    }
}
