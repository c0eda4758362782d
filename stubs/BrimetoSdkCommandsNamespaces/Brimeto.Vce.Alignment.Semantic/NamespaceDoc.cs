// Stand-in for the namespace Brimeto.Vce.Alignment.Semantic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Alignment.Semantic
{
    internal static class NamespaceDoc
    {
    }
}
