// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.PointInfo of the host application's SDK: one point of a point cloud region as the region hands it out.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public class PointInfo
    {
        public Point3D Coordinates { get; set; }
        public double Intensity { get; set; }

        /// <summary>The point's brightness, 0 to 1 (the stand-in's scans record none: 0).</summary>
        public double Luminance { get; set; }

        /// <summary>The point's colour (the stand-in's scans record none).</summary>
        public System.Drawing.Color Color { get; set; }
    }
}
