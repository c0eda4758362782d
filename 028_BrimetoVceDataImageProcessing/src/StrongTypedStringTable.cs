/*
 * Reads the exporter's texts from the StrongTypedStringTable resources in its own assembly, each
 * property looking its key up under Culture. A null Culture falls back to the current UI culture.
 */
namespace Brimeto.Vce.Data.ImageProcessing
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strings of the exporter, looked up in its string table.
    /// </summary>
    internal static class StrongTypedStringTable
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// Built on first read and reused for every later lookup.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("Brimeto.Vce.Data.ImageProcessing.StrongTypedStringTable", typeof(StrongTypedStringTable).Assembly));

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// A key missing from the table gives null rather than an exception.
        /// </summary>
        internal static string JpgExporter_ExporterDescription => ResourceManager.GetString("JpgExporter_ExporterDescription", Culture);

        internal static string JpgExporter_Error_NothingSelected => ResourceManager.GetString("JpgExporter_Error_NothingSelected", Culture);

        internal static string JpgExporter_ProcessingStatus => ResourceManager.GetString("JpgExporter_ProcessingStatus", Culture);

        internal static string JpgExporter_Error_NoImages => ResourceManager.GetString("JpgExporter_Error_NoImages", Culture);
    }
}
