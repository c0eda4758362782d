// Stand-in for the PDF content extraction library: a page box in PDF units (lower left and upper right corners).
namespace PdfExtractNET
{
    public class PdfBox
    {
        public double lowerLeftX;
        public double lowerLeftY;
        public double upperRightX;
        public double upperRightY;
    }
}
