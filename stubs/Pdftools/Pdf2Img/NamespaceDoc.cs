// Stand-in for the namespace Pdf2Img of the PDF rendering library: the parts import it; no member of it is called yet.
namespace Pdf2Img
{
    internal static class NamespaceDoc
    {
    }
}
