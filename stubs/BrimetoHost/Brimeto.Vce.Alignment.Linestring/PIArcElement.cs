// Stand-in for the host application's PI line-string element, as ElementFactory makes it: a point of intersection of the straights
// before and after it, with the radius of the arc that rounds it (the stand-in's line keeps the point itself).
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class PIArcElement : IPIArcSegment, IXYZLocation
    {
        public Point3D Position { get; set; } = Point3D.Undefined;
        public double Radius { get; set; }
        public Point3D GetPosition() => Position;
    }
}
