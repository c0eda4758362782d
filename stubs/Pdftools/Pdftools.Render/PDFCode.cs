// Stand-in for the PDF rendering library: its result codes.
namespace Pdftools.Render
{
    public enum PDFCode
    {
        PDF_S_SUCCESS = 0,
        PDF_E_FILEOPEN = 1,
        PDF_E_PAGE = 2,
        PDF_E_NOIMAGE = 3,
        RENDERCONVERTERS_E_ALREADY_USED = 4,
    }
}
