// Stand-in for the namespace Brimeto.Sdk.Diagnostics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Diagnostics
{
    internal static class NamespaceDoc
    {
    }
}
