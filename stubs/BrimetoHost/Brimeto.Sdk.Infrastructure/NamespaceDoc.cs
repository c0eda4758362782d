// Stand-in for the namespace Brimeto.Sdk.Infrastructure of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Infrastructure
{
    internal static class NamespaceDoc
    {
    }
}
