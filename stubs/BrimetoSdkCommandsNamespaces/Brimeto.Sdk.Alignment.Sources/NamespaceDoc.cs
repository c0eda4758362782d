// Stand-in for the namespace Brimeto.Sdk.Alignment.Sources of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Alignment.Sources
{
    internal static class NamespaceDoc
    {
    }
}
