// Stand-in for the namespace Brimeto.Vis.PdfImporter of the host's Vis SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.PdfImporter
{
    internal static class NamespaceDoc
    {
    }
}
