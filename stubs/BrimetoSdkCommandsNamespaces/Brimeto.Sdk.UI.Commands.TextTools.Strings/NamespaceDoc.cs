// Stand-in for the namespace Brimeto.Sdk.UI.Commands.TextTools.Strings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Commands.TextTools.Strings
{
    internal static class NamespaceDoc
    {
    }
}
