// Stand-in for Brimeto.Vce.Units.DummyPoint of the host application's SDK: a typed-in position that is no stored point.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Units
{
    public class DummyPoint : IPoint, IPointLocation
    {
        public DummyPoint(Point3D position, string pointId)
        {
            Position = position;
            PointID = pointId;
        }
        public Point3D Position { get; }
        public string PointID { get; }
    }
}
