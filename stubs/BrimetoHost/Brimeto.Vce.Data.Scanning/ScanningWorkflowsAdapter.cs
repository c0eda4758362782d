// Stand-in for the host application's scanning service (the IScanningWorkflowsAdapter it registers): gives each project's in-memory point cloud database.
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Data.Scanning
{
    public class ScanningWorkflowsAdapter : IScanningWorkflowsAdapter
    {
        public bool Enabled(IProject project) => project != null;

        public IPointCloudDatabase Provide(IProject project) => project == null ? null : ScanningWorkflows.Provide(project);
    }
}
