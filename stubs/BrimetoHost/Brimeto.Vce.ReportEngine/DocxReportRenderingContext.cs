// Stand-in for Brimeto.Vce.ReportEngine.DocxReportRenderingContext of the host application's SDK: the Word report context.
// Its PDF conversion runs Word, which is not here: no PDF is made, and callers that look for the PDF keep the Word file.
namespace Brimeto.Vce.ReportEngine
{
    public class DocxReportRenderingContext
    {
        /// <summary>Converts a Word file to PDF through Word; without Word nothing is written.</summary>
        public static void ConvertWordToPdf(string docxFilePath, string pdfFilePath)
        {
        }
    }
}
