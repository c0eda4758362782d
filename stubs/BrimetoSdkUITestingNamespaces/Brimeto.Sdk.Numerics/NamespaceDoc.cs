// Stand-in for the namespace Brimeto.Sdk.Numerics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Numerics
{
    internal static class NamespaceDoc
    {
    }
}
