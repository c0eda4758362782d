// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudDatabase of the host application's SDK: a project's point cloud database.
using Brimeto.Sde;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudDatabase : IPointCloudDatabase, IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>
    {
        public PointCloudDatabase(string path)
        {
            Integration = new PointCloudDatabaseIntegration(new Database(path));
        }

        public IPointCloudDatabaseIntegration Integration { get; }

        /// <summary>The scanner stations of the database.</summary>
        public System.Collections.Generic.List<IPointCloudStation> Stations { get; } = new System.Collections.Generic.List<IPointCloudStation>();

        public System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> Scans => System.Linq.Enumerable.SelectMany(Stations, s => s.Scans);
    }
}
