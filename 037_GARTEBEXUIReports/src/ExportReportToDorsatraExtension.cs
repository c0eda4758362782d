/*
 * Exports a Word or Excel report file into the project through ExportCmd.ExportCommonFiles,
 * optionally converting it to a PDF in a temporary file first. Each public method tries the
 * conversion, keeps the original path if no PDF file appears, and passes the chosen path to the
 * private helper, which runs the export and then opens the exported path only when it succeeded
 * and opening was requested.
 */
using System.Diagnostics;
using System.IO;
using GARTEBEX.Data.Converter.Dorsatra;
using Brimeto.DiskIO;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports
{
    public class ExportReportToDorsatraExtension
    {
        private static bool ExportToDorsatra(IProject project, string path, string desc, string name, bool asPdf)
        {
            var exportFileData = new ExportCommonFileData(path, name);
            var success = ExportCmd.ExportCommonFiles(project, desc, new[] { exportFileData });
            if (!success)
                return false;

            // The shell open runs only after a successful export; a failed export returns false
            // without launching anything.
            if (asPdf)
                Process.Start(path);

            return true;
        }

        public static bool ExportWordToDorsatra(IProject project, string outputFilePath, bool convertToPdf, string documentTitle, bool openPdf)
        {
            if (convertToPdf)
            {
                string pdfFilePath = TemporalDirectory.GetTempFileName("TS_Report", ".pdf");
                DocxReportRenderingContext.ConvertWordToPdf(outputFilePath, pdfFilePath);
                // If conversion produced no file, the unconverted report path is exported instead.
                if (File.Exists(pdfFilePath))
                {
                    outputFilePath = pdfFilePath;
                }
            }
            // The document title serves as both the export description and the file name.
            return ExportToDorsatra(project, outputFilePath, documentTitle, documentTitle, convertToPdf && openPdf);
        }

        public static bool ExportExcelToDorsatra(IProject project, string outputFilePath, bool convertToPdf, string documentTitle, bool openPdf)
        {
            if (convertToPdf)
            {
                string pdfFilePath = TemporalDirectory.GetTempFileName("TS_Report", ".pdf");
                ExcelReportWriter.ConvertExcelToPdf(outputFilePath, pdfFilePath);
                if (File.Exists(pdfFilePath))
                {
                    outputFilePath = pdfFilePath;
                }
            }
            return ExportToDorsatra(project, outputFilePath, documentTitle, documentTitle, convertToPdf && openPdf);
        }
    }
}
