// Stand-in for the namespace Brimeto.Sdk.Alignment of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Alignment
{
    internal static class NamespaceDoc
    {
    }
}
