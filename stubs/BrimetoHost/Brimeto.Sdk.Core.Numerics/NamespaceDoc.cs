// Stand-in for the namespace Brimeto.Sdk.Core.Numerics of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Core.Numerics
{
    internal static class NamespaceDoc
    {
    }
}
