// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloud.IScanningWorkflowsAdapter): the scanning service that gives a project's point cloud database.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IScanningWorkflowsAdapter
    {
        /// <summary>Whether scanning work is open for the project.</summary>
        bool Enabled(IProject project);

        /// <summary>The project's point cloud database.</summary>
        IPointCloudDatabase Provide(IProject project);
    }
}
