// Stand-in for the namespace Brimeto.Sdk.Utilities.Rx of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Utilities.Rx
{
    internal static class NamespaceDoc
    {
    }
}
