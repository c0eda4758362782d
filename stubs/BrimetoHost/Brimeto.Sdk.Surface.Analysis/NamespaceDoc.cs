// Stand-in for the namespace Brimeto.Sdk.Surface.Analysis of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Surface.Analysis
{
    internal static class NamespaceDoc
    {
    }
}
