// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IPointCloudScan of the host application's SDK: a scan of a point cloud
// station, as the stations hand their scans out.
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IPointCloudScan : ISnapIn
    {
    }
}
