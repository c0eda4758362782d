// Stand-in for the namespace PdfExtractNET of the PDF content extraction library: the parts import it; no member of it is called yet.
namespace PdfExtractNET
{
    internal static class NamespaceDoc
    {
    }
}
