// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloud.IPointCloudDatabase): a project's point cloud database, reached through its engine integration.
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IPointCloudDatabase
    {
        IPointCloudDatabaseIntegration Integration { get; }

        System.Collections.Generic.List<IPointCloudStation> Stations { get; }

        /// <summary>The scans of the database's stations.</summary>
        System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> Scans { get; }
    }
}
