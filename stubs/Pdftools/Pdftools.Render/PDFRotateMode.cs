// Stand-in for the PDF rendering library: how pages are turned when rendered.
namespace Pdftools.Render
{
    public enum PDFRotateMode
    {
        eRotateNone,
        eRotateAttribute,
    }
}
