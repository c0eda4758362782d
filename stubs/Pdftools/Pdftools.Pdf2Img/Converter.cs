// Stand-in for the PDF rendering library's page-to-image converter: a plain version. It holds no licence (SetLicenseKey
// answers false) and renders no content: it counts a document's pages from its page objects and writes each rendered page
// as a blank white JPEG of the page's size (a US Letter page where the file gives none) at the resolution asked for.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Pdftools.Render;

namespace Pdftools.Pdf2Img
{
    public class Converter
    {
        private string text;
        private string imagePath;

        public static bool SetLicenseKey(string key) => false;

        public static bool LicenseIsValid => false;

        public int DPI { get; set; } = 72;
        public PDFRotateMode RotateMode { get; set; }
        public PDFCode ErrorCode { get; private set; }
        public int PageCount { get; private set; }

        public bool Open(string fileName, string password)
        {
            if (!File.Exists(fileName))
            {
                ErrorCode = PDFCode.PDF_E_FILEOPEN;
                return false;
            }
            text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(fileName));
            if (!text.StartsWith("%PDF", StringComparison.Ordinal))
            {
                text = null;
                ErrorCode = PDFCode.PDF_E_FILEOPEN;
                return false;
            }
            PageCount = Regex.Matches(text, @"/Type\s*/Page(?![s\w])").Count;
            ErrorCode = PDFCode.PDF_S_SUCCESS;
            return true;
        }

        public bool CreateImage(string fileName)
        {
            if (imagePath != null)
            {
                ErrorCode = PDFCode.RENDERCONVERTERS_E_ALREADY_USED;
                return false;
            }
            imagePath = fileName;
            return true;
        }

        public bool RenderPage(int page)
        {
            if (text == null || page < 1 || page > PageCount)
            {
                ErrorCode = PDFCode.PDF_E_PAGE;
                return false;
            }
            if (imagePath == null)
            {
                ErrorCode = PDFCode.PDF_E_NOIMAGE;
                return false;
            }
            double width = 612, height = 792;
            // The first MediaBox anywhere in the file sizes every page, whatever page is asked
            // for. The library uses each page's own box, so mixed page sizes come out all one size
            // here.
            var box = Regex.Match(text, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");
            if (box.Success)
            {
                width = double.Parse(box.Groups[3].Value, CultureInfo.InvariantCulture) - double.Parse(box.Groups[1].Value, CultureInfo.InvariantCulture);
                height = double.Parse(box.Groups[4].Value, CultureInfo.InvariantCulture) - double.Parse(box.Groups[2].Value, CultureInfo.InvariantCulture);
            }
            using (var bitmap = new Bitmap(Math.Max(1, (int)(width * DPI / 72.0)), Math.Max(1, (int)(height * DPI / 72.0))))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.White);
                bitmap.Save(imagePath, ImageFormat.Jpeg);
            }
            return true;
        }

        public void CloseImage() => imagePath = null;

        public void Close()
        {
            text = null;
            imagePath = null;
            PageCount = 0;
        }
    }
}
