// Stand-in for the namespace Brimeto.Sdk.UI.Utilities of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UI.Utilities
{
    internal static class NamespaceDoc
    {
    }
}
