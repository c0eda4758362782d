// Stand-in for the namespace Brimeto.Vce.imp.UI.Commands of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.imp.UI.Commands
{
    internal static class NamespaceDoc
    {
    }
}
