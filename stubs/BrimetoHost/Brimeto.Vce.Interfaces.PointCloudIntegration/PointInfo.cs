// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.PointInfo of the host application's SDK: one point of a point cloud region as the region hands it out.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public class PointInfo
    {
        public Point3D Coordinates { get; set; }
        public double Intensity { get; set; }
    }
}
