// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ProjectCleanupOptions of the host application's SDK: the options of the cleanup of a mission's computed data.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ProjectCleanupOptions
    {
        /// <summary>The mission to clean up.</summary>
        public Brimeto.Vce.Data.MobileMapping.MobileMappingMission Mission { get; set; }
    }
}
