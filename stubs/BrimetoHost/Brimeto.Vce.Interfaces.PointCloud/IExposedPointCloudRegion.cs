// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IExposedPointCloudRegion of the host application's SDK: a point cloud region that is a project member.
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IExposedPointCloudRegion : IPointCloudRegion, ISnapIn
    {
    }
}
