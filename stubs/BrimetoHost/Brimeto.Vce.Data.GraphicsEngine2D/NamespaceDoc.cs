// Stand-in for the namespace Brimeto.Vce.Data.GraphicsEngine2D of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.GraphicsEngine2D
{
    internal static class NamespaceDoc
    {
    }
}
