// Stand-in for the host application's best-fit arc line-string element, as ElementFactory makes it: a point the fitted arc runs near.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class BestFitArcElement : IBestFitArcSegment, IXYZLocation
    {
        public Point3D Position { get; set; } = Point3D.Undefined;
        public Point3D GetPosition() => Position;
    }
}
