// Stand-in for the namespace Brimeto.Sdk.UI.Command of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Command
{
    internal static class NamespaceDoc
    {
    }
}
