// Stand-in for the host's Vis SDK: the PDF library licence keys. No key is made: the converter key is empty, so the
// rendering library stand-in stays unlicensed.
namespace Brimeto.Vis.PdfImporter
{
    public static class PdfToolsLicenseKeys
    {
        public static string ConverterKey => string.Empty;
    }
}
