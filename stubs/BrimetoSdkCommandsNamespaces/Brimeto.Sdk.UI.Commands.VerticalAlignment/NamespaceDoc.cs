// Stand-in for the namespace Brimeto.Sdk.UI.Commands.VerticalAlignment of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Commands.VerticalAlignment
{
    internal static class NamespaceDoc
    {
    }
}
