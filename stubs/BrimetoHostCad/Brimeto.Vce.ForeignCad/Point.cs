// Stand-in for Brimeto.Vce.ForeignCad.Point of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD point.</summary>
    public class Point : ViewEntityWithExtrusion
    {
        public Point(uint serialNumber) : base(serialNumber) { }

        public Point3D Point0 { get; set; }
    }
}
