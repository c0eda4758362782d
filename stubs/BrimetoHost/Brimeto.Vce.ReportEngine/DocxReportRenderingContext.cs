// Stand-in for Brimeto.Vce.ReportEngine.DocxReportRenderingContext of the host application's SDK: the rendering of a report into a
// Word layout, and the width in pixels its images are drawn at.
using System;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace Brimeto.Vce.ReportEngine
{
    public class DocxReportRenderingContext : IReportRenderingContext
    {
        /// <summary>The project the report renders.</summary>
        public Brimeto.Vce.Core.Components.Project Project { get; set; }

        /// <summary>The entities selected (null: the whole project).</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities Selections { get; set; }
        public bool AllSelectedData => Selections != null;

        /// <summary>Runs the work at once (no progress bar is shown).</summary>
        public void RunWithProgressBar(ReportProgressBarProcessFunction function) => function(null, this);

        /// <summary>The text width of the Word layout's page (its width less its margins) in pixels at 96 per inch; 192 when the
        /// layout can't be read.</summary>
        public static double GetTargetImageSize(string layoutFile)
        {
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(layoutFile))
                {
                    ZipArchiveEntry entry = archive.GetEntry("word/document.xml");
                    if (entry == null) return 192.0;
                    string xml;
                    using (var reader = new StreamReader(entry.Open())) xml = reader.ReadToEnd();
                    Match size = Regex.Match(xml, "<w:pgSz[^>]*w:w=\"(\\d+)\"");
                    if (!size.Success) return 192.0;
                    double twips = double.Parse(size.Groups[1].Value);
                    Match margins = Regex.Match(xml, "<w:pgMar[^>]*w:right=\"(\\d+)\"[^>]*w:left=\"(\\d+)\"");
                    if (margins.Success) twips -= double.Parse(margins.Groups[1].Value) + double.Parse(margins.Groups[2].Value);
                    return twips / 1440.0 * 96.0;
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return 192.0;
            }
        }

        /// <summary>Converts a Word file to PDF through Word; Word is not here, so nothing is written and callers that look
        /// for the PDF keep the Word file.</summary>
        public static void ConvertWordToPdf(string docxFilePath, string pdfFilePath)
        {
        }
    }
}
