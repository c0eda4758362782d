// Stand-in for the namespace Brimeto.Vce.GraphicsEngine2D.Rendering of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsEngine2D.Rendering
{
    internal static class NamespaceDoc
    {
    }
}
