// Stand-in for the namespace Brimeto.Sdk.Primitives of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Primitives
{
    internal static class NamespaceDoc
    {
    }
}
