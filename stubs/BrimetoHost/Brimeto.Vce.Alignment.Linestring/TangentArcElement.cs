// Stand-in for the host application's tangent arc line-string element, as ElementFactory makes it: an arc leaving the line's end along
// its direction and ending at its position (its radius follows from the two; the line string works it out when the element is added).
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class TangentArcElement : ITangentArcElement, IMultiInputArcSegment, IXYZLocation
    {
        public Point3D Position { get; set; } = Point3D.Undefined;
        public double Radius { get; set; }
        public Direction LeftRight { get; set; } = Direction.Left;
        public ArcLargeSmall LargeSmall { get; set; }
        public ArcTangentType TangentType { get; set; }
        public ArcInputMethod InputMethod { get; set; }
        public Point3D GetPosition() => Position;
    }
}
