// Stand-in for the host's Vis SDK: the registry section of the PDF importer's settings.
namespace Brimeto.Vis.UI
{
    public static class CPdfRegSection
    {
        public const string RS_PDFIMPORTER = "PDFIMPORTER";
    }
}
