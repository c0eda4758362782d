// Stand-in for Brimeto.Vce.Interfaces.PointCloud.IDefaultExposedPointCloudRegion of the host application's SDK: the
// project's default point cloud region (all the scans' points).
namespace Brimeto.Vce.Interfaces.PointCloud
{
    public interface IDefaultExposedPointCloudRegion : IExposedPointCloudRegion
    {
        /// <summary>Makes the region's cloud again.</summary>
        void Recompute(System.Action<int> progress);
    }
}
