// Stand-in for Brimeto.Vce.ForeignCad.Face3D of the host application's SDK (a CAD 3-D face of four corners): a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class Face3D : LinearEntity
    {
        public Face3D(uint serialNumber) : base(serialNumber) { }
        public Point3D Point0 { get; set; }
        public Point3D Point1 { get; set; }
        public Point3D Point2 { get; set; }
        public Point3D Point3 { get; set; }
    }
}
