// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ProjectCleanupOptions of the host application's SDK: the options of the cleanup of a mission's computed data.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ProjectCleanupOptions
    {
    }
}
