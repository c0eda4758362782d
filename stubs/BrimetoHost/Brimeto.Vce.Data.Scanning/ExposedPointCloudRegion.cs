// Stand-in for Brimeto.Vce.Data.Scanning.ExposedPointCloudRegion of the host application's SDK: a point cloud region
// the user sees and works on (the regions the region container adds).
namespace Brimeto.Vce.Data.Scanning
{
    public class ExposedPointCloudRegion : PointCloudRegion
    {
        public ExposedPointCloudRegion(uint serialNumber)
            : base(serialNumber)
        {
        }
    }
}
