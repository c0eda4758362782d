// Stand-in for the namespace Brimeto.Sdk.UI.Interfaces.Commands.Response of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Interfaces.Commands.Response
{
    internal static class NamespaceDoc
    {
    }
}
