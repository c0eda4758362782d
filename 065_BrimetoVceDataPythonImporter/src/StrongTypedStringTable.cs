/*
 * Looks up the importer's strings by name in its StrongTypedStringTable resource table, building
 * the ResourceManager on first use; a name missing from the table yields null.
 */
namespace Brimeto.Vce.Data.PythonImporter
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The importer's strings, looked up in its resource table.
    /// </summary>
    internal static class StrongTypedStringTable
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("Brimeto.Vce.Data.PythonImporter.StrongTypedStringTable", typeof(StrongTypedStringTable).Assembly));

        /// <summary>
        /// Null means the current UI culture is used.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string UnrecognisedData => ResourceManager.GetString("UnrecognisedData", Culture);
    }
}
