// Stand-in for the host application's SDK straight linestring element placed on a project point: the linestring takes the point's position when the element is appended.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class PointIdStraightElement : IStraightSegment, IPointIdLocation, IXYZLocation
    {
        public uint LocationSerialNumber { get; set; }
        public Point3D Position { get; set; } = Point3D.Undefined;
        public Point3D GetPosition() => Position;
    }
}
