// Stand-in for the host application's deflection straight line-string element, as ElementFactory makes it: a straight of its length
// turned by its angle from the line's last direction (or a bearing), its end computed when the line string adds it.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class DeflectionStraightElement : IDeflectionStraightSegment, IComputedLocation, IXYZLocation
    {
        public double DeflectionAngle { get; set; }
        public DeflectionAngleType AngleType { get; set; }
        public double Length { get; set; }
        public double Elevation { get; set; } = double.NaN;
        /// <summary>The end, once the line string has computed it.</summary>
        public Point3D Position { get; set; } = Point3D.Undefined;
        public Point3D GetPosition() => Position;
    }
}
