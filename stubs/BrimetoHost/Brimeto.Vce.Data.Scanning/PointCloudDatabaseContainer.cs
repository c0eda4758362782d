// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudDatabaseContainer of the host SDK: a project's point cloud databases; the primary one is the project's scanning database.
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudDatabaseContainer
    {
        private readonly IProject project;

        private PointCloudDatabaseContainer(IProject project) { this.project = project; }

        public static PointCloudDatabaseContainer GetInstance(IProject project) => new PointCloudDatabaseContainer(project);

        public PointCloudDatabase PrimaryDatabase => (PointCloudDatabase)ScanningWorkflows.Provide(project);
    }
}
