// Stand-in for Brimeto.Vce.Data.Custom.ExportDefinitionOData of the host application's SDK: the user's custom export definitions
// (files *.xsl in the custom definitions folder, SearchPath.CustomExportDefinitionsPath).
using System.IO;
using System.Linq;

namespace Brimeto.Vce.Data.Custom
{
    public static class ExportDefinitionOData
    {
        public static string DefinitionsFolder { get; set; } = Path.Combine(Brimeto.DiskIO.SearchPath.LocalUserAppDataPath, "CustomExports");

        /// <summary>The enabled definitions' file names (none where the folder is missing).</summary>
        public static string[] GetEnabledDefinitionNames()
            => Directory.Exists(DefinitionsFolder) ? Directory.GetFiles(DefinitionsFolder, "*.xsl").Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];
    }
}
