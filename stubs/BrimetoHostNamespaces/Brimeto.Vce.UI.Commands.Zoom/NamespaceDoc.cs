// Stand-in for the namespace Brimeto.Vce.UI.Commands.Zoom of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Commands.Zoom
{
    internal static class NamespaceDoc
    {
    }
}
