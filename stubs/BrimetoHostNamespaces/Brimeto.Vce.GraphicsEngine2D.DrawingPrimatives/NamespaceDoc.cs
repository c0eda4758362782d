// Stand-in for the namespace Brimeto.Vce.GraphicsEngine2D.DrawingPrimatives of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsEngine2D.DrawingPrimatives
{
    internal static class NamespaceDoc
    {
    }
}
