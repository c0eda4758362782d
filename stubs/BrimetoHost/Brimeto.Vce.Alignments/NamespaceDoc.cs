// Stand-in for the namespace Brimeto.Vce.Alignments of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Alignments
{
    internal static class NamespaceDoc
    {
    }
}
