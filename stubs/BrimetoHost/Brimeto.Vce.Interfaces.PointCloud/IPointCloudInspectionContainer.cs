// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IPointCloudInspectionContainer of the host application's SDK: the project's container of scan inspections.
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IPointCloudInspectionContainer
    {
        IPointCloudInspectionIntegration Integration { get; }
    }
}
