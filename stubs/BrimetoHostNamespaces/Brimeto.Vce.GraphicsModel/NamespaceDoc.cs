// Stand-in for the namespace Brimeto.Vce.GraphicsModel of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GraphicsModel
{
    internal static class NamespaceDoc
    {
    }
}
