// Stand-in for Brimeto.Vce.ForeignCad.Solid of the host application's SDK (a CAD solid (filled 2-D shape) of four corners): a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class Solid : LinearEntity
    {
        public Solid(uint serialNumber) : base(serialNumber) { }
        public Point3D Point0 { get; set; }
        public Point3D Point1 { get; set; }
        public Point3D Point2 { get; set; }
        public Point3D Point3 { get; set; }
    }
}
