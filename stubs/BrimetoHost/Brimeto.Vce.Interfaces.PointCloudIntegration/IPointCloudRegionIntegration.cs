// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.PointCloudIntegration.IPointCloudRegionIntegration): the scan data engine side of a point cloud region.
using System;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public interface IPointCloudRegionIntegration
    {
        Guid ExternalObjectId { get; }
        long PointCount { get; }
        bool Connected { get; }
    }
}
