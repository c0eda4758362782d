// Stand-in for the PDF content extraction library: an open document and its (current) page. The plain stand-in reads
// the first crop box (else media box) the file names.
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace PdfExtractNET
{
    public class PdfDocumentInfo
    {
        public PdfPageInfo Page { get; } = new PdfPageInfo();

        public static PdfDocumentInfo Open(string fileName)
        {
            var text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(fileName));
            if (!text.StartsWith("%PDF", System.StringComparison.Ordinal))
                return null;
            var document = new PdfDocumentInfo();
            var box = Regex.Match(text, @"/(?:CropBox|MediaBox)\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
            if (box.Success)
            {
                document.Page.CropBox.lowerLeftX = double.Parse(box.Groups[1].Value, CultureInfo.InvariantCulture);
                document.Page.CropBox.lowerLeftY = double.Parse(box.Groups[2].Value, CultureInfo.InvariantCulture);
                document.Page.CropBox.upperRightX = double.Parse(box.Groups[3].Value, CultureInfo.InvariantCulture);
                document.Page.CropBox.upperRightY = double.Parse(box.Groups[4].Value, CultureInfo.InvariantCulture);
            }
            return document;
        }
    }
}
