// Stand-in for the namespace Brimeto.Vis.PdfDataReader of the host's Vis SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.PdfDataReader
{
    internal static class NamespaceDoc
    {
    }
}
