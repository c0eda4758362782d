// Stand-in for the namespace Brimeto.Sdk.Common of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Common
{
    internal static class NamespaceDoc
    {
    }
}
