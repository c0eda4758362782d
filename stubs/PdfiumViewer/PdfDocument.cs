// Stands in for PdfiumViewer (the PDFium wrapper): a PDF document. Plain stand-in: Load reads the page tree of
// a PDF (Root, Pages, Kids, inherited MediaBox and Rotate; objects plain or in Flate object streams) for the page
// count and page sizes;
// Render draws a blank page of the asked size, since no PDF renderer is here. Load takes a stream or a path.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private static readonly Regex ObjectPattern = new Regex(@"(\d+)\s+(\d+)\s+obj\b(.*?)endobj", RegexOptions.Singleline | RegexOptions.Compiled);
        private static readonly Regex RefPattern = new Regex(@"(\d+)\s+\d+\s+R\b", RegexOptions.Compiled);
        private static readonly Regex MediaBoxPattern = new Regex(@"/MediaBox\s*\[\s*([-+\d.]+)\s+([-+\d.]+)\s+([-+\d.]+)\s+([-+\d.]+)\s*\]", RegexOptions.Compiled);
        private static readonly Regex RotatePattern = new Regex(@"/Rotate\s+(-?\d+)", RegexOptions.Compiled);

        // US Letter in points, used when no MediaBox is found.
        private static readonly SizeF DefaultSize = new SizeF(612, 792);

        private readonly List<SizeF> _pageSizes;

        private PdfDocument(List<SizeF> pageSizes)
        {
            _pageSizes = pageSizes;
        }

        public int PageCount => _pageSizes.Count;

        /// <summary>
        /// Page sizes in points (1/72 inch), rotation applied.
        /// </summary>
        public IList<SizeF> PageSizes => _pageSizes.AsReadOnly();

        public static PdfDocument Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return Load(stream);
            }
        }

        public static PdfDocument Load(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            // Latin-1 keeps every byte as one char, so offsets and binary streams stay intact.
            var text = Encoding.GetEncoding(28591).GetString(buffer.ToArray());

            if (!text.StartsWith("%PDF-", StringComparison.Ordinal))
            {
                // A stream without the PDF header throws InvalidDataException in this stub,
                // whereas PdfiumViewer reports a document that PDFium cannot load with its own
                // PdfException.
                throw new InvalidDataException("The stream is not a PDF document.");
            }

            var objects = new Dictionary<int, string>();
            foreach (Match m in ObjectPattern.Matches(text))
            {
                // A later object with the same number (an incremental update) replaces the earlier one.
                objects[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)] = m.Groups[3].Value;
            }

            foreach (var packed in new List<string>(objects.Values))
            {
                if (Regex.IsMatch(packed, @"/Type\s*/ObjStm\b"))
                {
                    Unpack(packed, objects);
                }
            }

            var pages = new List<SizeF>();
            var root = LastRef(text, "/Root");
            if (root.HasValue && objects.TryGetValue(root.Value, out var catalog))
            {
                var pagesRoot = FirstRef(catalog, "/Pages");
                if (pagesRoot.HasValue)
                {
                    Walk(objects, pagesRoot.Value, null, 0, pages, new HashSet<int>());
                }
            }

            if (pages.Count == 0)
            {
                // A file whose page tree yields no pages also throws InvalidDataException here;
                // PdfiumViewer leaves page parsing to PDFium and reports its load failures as
                // PdfException.
                throw new InvalidDataException("The PDF document has no pages that can be read.");
            }

            return new PdfDocument(pages);
        }

        /// <summary>
        /// Adds the objects kept in a Flate object stream (/N objects, their text from /First on).
        /// </summary>
        private static void Unpack(string objectStream, Dictionary<int, string> objects)
        {
            var n = Regex.Match(objectStream, @"/N\s+(\d+)");
            var first = Regex.Match(objectStream, @"/First\s+(\d+)");
            var start = Regex.Match(objectStream, @"stream\r?\n");
            var end = objectStream.LastIndexOf("endstream", StringComparison.Ordinal);
            if (!n.Success || !first.Success || !start.Success || end < 0 || !objectStream.Contains("/FlateDecode"))
            {
                return;
            }

            var latin1 = Encoding.GetEncoding(28591);
            var data = latin1.GetBytes(objectStream.Substring(start.Index + start.Length, end - start.Index - start.Length));
            string text;
            try
            {
                // Skip the two-byte zlib header; DeflateStream reads the raw deflate data after it.
                using (var inflate = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress))
                using (var output = new MemoryStream())
                {
                    inflate.CopyTo(output);
                    text = latin1.GetString(output.ToArray());
                }
            }
            catch (InvalidDataException)
            {
                return;
            }

            var count = int.Parse(n.Groups[1].Value, CultureInfo.InvariantCulture);
            var offset = int.Parse(first.Groups[1].Value, CultureInfo.InvariantCulture);
            var header = Regex.Matches(text.Substring(0, Math.Min(offset, text.Length)), @"(\d+)\s+(\d+)");
            for (var i = 0; i < count && i < header.Count; i++)
            {
                var number = int.Parse(header[i].Groups[1].Value, CultureInfo.InvariantCulture);
                var from = offset + int.Parse(header[i].Groups[2].Value, CultureInfo.InvariantCulture);
                var to = i + 1 < header.Count ? offset + int.Parse(header[i + 1].Groups[2].Value, CultureInfo.InvariantCulture) : text.Length;
                if (!objects.ContainsKey(number) && from <= to && to <= text.Length)
                {
                    objects[number] = text.Substring(from, to - from);
                }
            }
        }

        private static void Walk(Dictionary<int, string> objects, int number, string inheritedBox, int inheritedRotate, List<SizeF> pages, HashSet<int> seen)
        {
            if (!seen.Add(number) || !objects.TryGetValue(number, out var node))
            {
                return;
            }

            var box = MediaBoxPattern.Match(node);
            var boxText = box.Success ? box.Value : inheritedBox;
            var rotate = RotatePattern.Match(node);
            var rotation = rotate.Success ? int.Parse(rotate.Groups[1].Value, CultureInfo.InvariantCulture) : inheritedRotate;

            if (Regex.IsMatch(node, @"/Type\s*/Pages\b"))
            {
                var kids = Regex.Match(node, @"/Kids\s*\[(.*?)\]", RegexOptions.Singleline);
                if (kids.Success)
                {
                    foreach (Match kid in RefPattern.Matches(kids.Groups[1].Value))
                    {
                        Walk(objects, int.Parse(kid.Groups[1].Value, CultureInfo.InvariantCulture), boxText, rotation, pages, seen);
                    }
                }
                return;
            }

            if (Regex.IsMatch(node, @"/Type\s*/Page\b"))
            {
                var size = DefaultSize;
                if (boxText != null)
                {
                    var m = MediaBoxPattern.Match(boxText);
                    var llx = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                    var lly = float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
                    var urx = float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
                    var ury = float.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture);
                    size = new SizeF(Math.Abs(urx - llx), Math.Abs(ury - lly));
                }

                if (((rotation % 360) + 360) % 180 == 90)
                {
                    size = new SizeF(size.Height, size.Width);
                }

                pages.Add(size);
            }
        }

        private static int? FirstRef(string text, string key)
        {
            var m = Regex.Match(text, Regex.Escape(key) + @"\s+(\d+)\s+\d+\s+R\b");
            return m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : (int?)null;
        }

        private static int? LastRef(string text, string key)
        {
            var matches = Regex.Matches(text, Regex.Escape(key) + @"\s+(\d+)\s+\d+\s+R\b");
            return matches.Count > 0 ? int.Parse(matches[matches.Count - 1].Groups[1].Value, CultureInfo.InvariantCulture) : (int?)null;
        }

        /// <summary>
        /// Draws the page as Render with flags does; forPrinting changes nothing on the blank sheet.
        /// </summary>
        public Image Render(int page, int width, int height, float dpiX, float dpiY, bool forPrinting)
        {
            return Render(page, width, height, dpiX, dpiY, PdfRenderFlags.None);
        }

        /// <summary>
        /// Does nothing in this stub, unlike PdfiumViewer, whose Dispose releases the native PDFium
        /// document; no disposed state is kept here, so PageCount, PageSizes and Render still
        /// answer after it.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Draws the page as a blank sheet of width x height pixels: white, or clear with Transparent.
        /// </summary>
        public Image Render(int page, int width, int height, float dpiX, float dpiY, PdfRenderFlags flags)
        {
            if (page < 0 || page >= PageCount)
            {
                throw new ArgumentOutOfRangeException(nameof(page));
            }

            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear((flags & PdfRenderFlags.Transparent) != 0 ? Color.Transparent : Color.White);
            }

            return bitmap;
        }
    }
}
