// Stand-in for the namespace Brimeto.Vce.UI.Commands.ClientSupport of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.UI.Commands.ClientSupport
{
    internal static class NamespaceDoc
    {
    }
}
