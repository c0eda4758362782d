// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IInternalPointCloudRegion of the host application's SDK: a point
// cloud region the host keeps for itself (not shown to the user).
namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IInternalPointCloudRegion : IPointCloudRegion
    {
    }
}
