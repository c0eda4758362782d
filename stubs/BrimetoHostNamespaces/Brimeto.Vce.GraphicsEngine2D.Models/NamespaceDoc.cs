// Stand-in for the namespace Brimeto.Vce.GraphicsEngine2D.Models of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsEngine2D.Models
{
    internal static class NamespaceDoc
    {
    }
}
