// Stand-in for the host application's straight line-string element, as ElementFactory makes it.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class StraightElement : IStraightSegment, IXYZLocation
    {
        public Point3D Position { get; set; } = Point3D.Undefined;
        public Point3D GetPosition() => Position;
    }
}
