// Stand-in for Brimeto.Vce.Data.Scanning.PointCloudScan of the host SDK: a scan of a point cloud station, a project member.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.Scanning
{
    public class PointCloudScan : EntityBase
    {
        public PointCloudScan(uint serialNumber) : base(serialNumber) { }
    }
}
