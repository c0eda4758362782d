// Stand-in for Brimeto.Vce.Data.Scanning.DefaultExposedPointCloudRegion of the host application's SDK: the project's
// default region (the scans' points); recomputing it drops the points its cloud holds more than once.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Data.Scanning
{
    public class DefaultExposedPointCloudRegion : ExposedPointCloudRegion, IDefaultExposedPointCloudRegion
    {
        public DefaultExposedPointCloudRegion(uint serialNumber)
            : base(serialNumber)
        {
        }

        /// <summary>Makes the region's cloud again without repeated points.</summary>
        public void Recompute(System.Action<int> progress)
        {
            var database = ((PointCloudDatabaseIntegration)ScanningWorkflows.Provide(GetProject()).Integration).Database;
            if (ExternalObjectId == System.Guid.Empty)
                return;
            var points = new Brimeto.Sde.Cloud(database.GetCloudId(ExternalObjectId)).Points
                .GroupBy(p => System.Tuple.Create(p.X, p.Y, p.Z)).Select(g => g.First()).ToList();
            ExternalObjectId = database.AddCloudId(new Brimeto.Sde.Cloud(points)).Id;
            progress?.Invoke(100);
        }
    }
}
