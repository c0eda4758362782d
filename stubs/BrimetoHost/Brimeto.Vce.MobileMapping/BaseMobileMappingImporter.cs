// Stand-in for Brimeto.Vce.MobileMapping.BaseMobileMappingImporter of the host application: the base of the mission
// database importers; finds the navigation (SBET) file that goes with a mission database.
using System;
using System.IO;
using System.Linq;

namespace Brimeto.Vce.MobileMapping
{
    public abstract class BaseMobileMappingImporter
    {
        /// <summary>The importer's settings.</summary>
        public object Settings { get; protected set; }

        /// <summary>The SBET file (*.smrmsg) beside the mission database, or null when there is none; with several, the first
        /// by name, and ambiguous is set.</summary>
        public static string FindSbetFile(string missionDatabasePath, ref bool ambiguous)
        {
            var folder = Path.GetDirectoryName(Path.GetFullPath(missionDatabasePath));
            if (folder == null || !Directory.Exists(folder))
                return null;
            var found = Directory.GetFiles(folder, "*.smrmsg").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
            ambiguous = found.Count > 1;
            return found.FirstOrDefault();
        }
    }
}
