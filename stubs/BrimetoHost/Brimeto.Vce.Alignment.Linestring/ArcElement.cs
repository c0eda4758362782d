// Stand-in for the host application's arc line-string element, as ElementFactory makes it.
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class ArcElement : IArcSegment, IXYZLocation
    {
        public Point3D Position { get; set; } = Point3D.Undefined;
        public double Radius { get; set; }
        public Direction LeftRight { get; set; } = Direction.Left;
        public ArcLargeSmall LargeSmall { get; set; }
        public Point3D GetPosition() => Position;
    }
}
