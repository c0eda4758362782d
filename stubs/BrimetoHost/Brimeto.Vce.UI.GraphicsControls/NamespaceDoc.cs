// Stand-in for the namespace Brimeto.Vce.UI.GraphicsControls of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.GraphicsControls
{
    internal static class NamespaceDoc
    {
    }
}
