// Stand-in for the namespace Brimeto.Vce.UI.Core.Commands of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Core.Commands
{
    internal static class NamespaceDoc
    {
    }
}
