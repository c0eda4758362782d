// Stand-in for the namespace Brimeto.Vce.GraphicsEngine.Core of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsEngine.Core
{
    internal static class NamespaceDoc
    {
    }
}
