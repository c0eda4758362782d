// Stand-in for the namespace Brimeto.Sdk.Context of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Context
{
    internal static class NamespaceDoc
    {
    }
}
