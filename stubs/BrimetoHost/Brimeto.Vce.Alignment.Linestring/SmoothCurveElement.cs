// Stand-in for the host application's smooth-curve line-string element, as ElementFactory makes it: a point the curve passes through.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class SmoothCurveElement : ISmoothCurveSegment, ISmoothCurveElement, IXYZLocation
    {
        public Point3D Position { get; set; } = Point3D.Undefined;
        public Point3D GetPosition() => Position;
    }
}
