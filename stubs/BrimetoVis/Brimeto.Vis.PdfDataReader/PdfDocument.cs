// Stand-in for the host's Vis SDK: reads a PDF's vector linework page by page. The plain stand-in opens the document
// through the extraction library stand-in and parses no drawing operators: each page it reads has no linework.
using System.IO;
using Brimeto.Vis.Model;
using PdfExtractNET;

namespace Brimeto.Vis.PdfDataReader
{
    public class PdfDocument
    {
        public PdfDocumentInfo Document { get; private set; }

        public bool Open(string sFilename)
        {
            Document = File.Exists(sFilename) ? PdfDocumentInfo.Open(sFilename) : null;
            return Document != null;
        }

        /// <summary>The page's linework, or null where the reading is cancelled.</summary>
        public PdfPage Read(IProgress oProgress, int nPageNumber)
        {
            if (oProgress != null && oProgress.IsCancelled())
                return null;
            return new PdfPage();
        }
    }
}
