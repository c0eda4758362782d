/*
 * Looks up the importer's strings by name in the assembly's
 * Brimeto.Vce.Data.PythonImporter.Resources table, building the ResourceManager on first use and
 * passing Culture to each lookup.
 */
namespace Brimeto.Vce.Data.PythonImporter
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The importer's strings, looked up in its resource table.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("Brimeto.Vce.Data.PythonImporter.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Left null, it makes every GetString call use the current UI culture; set it to fix the
        /// language of all three strings.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string ImporterDescription => ResourceManager.GetString("ImporterDescription", Culture);

        internal static string FileNotFound => ResourceManager.GetString("FileNotFound", Culture);

        internal static string ConversionError => ResourceManager.GetString("ConversionError", Culture);
    }
}
