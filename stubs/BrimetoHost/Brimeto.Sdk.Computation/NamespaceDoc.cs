// Stand-in for the namespace Brimeto.Sdk.Computation of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Computation
{
    internal static class NamespaceDoc
    {
    }
}
