// Stand-in for Brimeto.Vce.MobileMapping.ImportResume of the host application's SDK: resuming a mobile-mapping import that
// did not finish. The stand-in counts a mission without runs as one whose import did not finish; the host's importer that
// would resume it is not here.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping
{
    public static class ImportResume
    {
        /// <summary>Set when the user declined to resume (the question is not asked again).</summary>
        public static bool ResumeFlag { get; set; }

        /// <summary>The original data source of the first mission whose import did not finish, or null.</summary>
        public static string GetFirstNotImportedBRAVIBEXPath(Project project)
        {
            var container = MobileMappingContainer.GetUniqueInstance(project);
            var mission = container.OfType<MobileMappingMission>().FirstOrDefault(m => !m.Runs.Any() && container.OriginalDataSources.ContainsKey(m.Name));
            return mission == null ? null : container.OriginalDataSources[mission.Name];
        }

        /// <summary>Resumes the import: the host's mobile-mapping importer is not here.</summary>
        public static bool TryToResumeCanceledImportJob(Project project)
            => throw new System.NotSupportedException("The host's mobile-mapping importer is not here.");
    }
}
