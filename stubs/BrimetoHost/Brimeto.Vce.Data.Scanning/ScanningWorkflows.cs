// Stand-in for Brimeto.Vce.Data.Scanning.ScanningWorkflows of the host application's SDK: the point cloud database of each project (in memory), made on first use.
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Data.Scanning
{
    public static class ScanningWorkflows
    {
        private static readonly ConditionalWeakTable<IProject, IPointCloudDatabase> databases = new ConditionalWeakTable<IProject, IPointCloudDatabase>();

        /// <summary>The project's point cloud database; it is made when the project has none.</summary>
        public static IPointCloudDatabase Provide(IProject project)
            => databases.GetValue(project, p =>
            {
                var database = new PointCloudDatabase(p.Name);
                ((PointCloudDatabaseIntegration)database.Integration).Project = p;
                return database;
            });

        /// <summary>Whether the project has a point cloud database yet, and that database.</summary>
        public static bool Try(IProject project, out IPointCloudDatabase database)
        {
            if (project != null && databases.TryGetValue(project, out database))
                return true;
            database = null;
            return false;
        }

        /// <summary>Whether the scanning workflows can run in the project: in any open project.</summary>
        public static bool Enabled(IProject project) => project != null;

        /// <summary>Turns the scanning workflows on for the project: its point cloud database.</summary>
        public static IPointCloudDatabase Enable(IProject project) => Provide(project);
    }
}
