// Stand-in for OpenXmlPowerTools' Source: one Word file to be joined by DocumentBuilder.
namespace OpenXmlPowerTools
{
    public class Source
    {
        public Source(string fileName, bool keepSections)
        {
            FileName = fileName;
            KeepSections = keepSections;
        }

        public string FileName { get; }

        /// <summary>True keeps the file's section properties, so it starts its own section.</summary>
        public bool KeepSections { get; }
    }
}
