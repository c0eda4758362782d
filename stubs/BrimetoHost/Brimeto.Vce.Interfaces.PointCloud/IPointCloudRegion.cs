// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloud.IPointCloudRegion): a region of a point cloud, reached through its engine integration.
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IPointCloudRegion
    {
        IPointCloudRegionIntegration Integration { get; }
    }
}
