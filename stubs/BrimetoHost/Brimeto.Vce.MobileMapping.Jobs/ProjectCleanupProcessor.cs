// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ProjectCleanupProcessor of the host application's SDK: the cleanup of a mission's computed data: a plain stand-in: the mission's computed data is kept in the host's mission database, which the stand-in does not have, so its run fails with that reason (the job framework hands it to the client's DisplayError).
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ProjectCleanupProcessor : MobileMappingJobBase<ProjectCleanupOptions>
    {
        public ProjectCleanupProcessor(ProjectCleanupOptions options)
            : base(options)
        {
        }

        protected override void Execute()
        {
            throw new NotSupportedException("ProjectCleanupProcessor: The mission's computed data is kept in the host's mission database, which the stand-in does not have.");
        }
    }
}
