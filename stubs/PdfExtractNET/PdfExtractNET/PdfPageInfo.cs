// Stand-in for the PDF content extraction library: a page of an open document, with its crop box.
namespace PdfExtractNET
{
    public class PdfPageInfo
    {
        public PdfBox CropBox { get; set; } = new PdfBox();
    }
}
