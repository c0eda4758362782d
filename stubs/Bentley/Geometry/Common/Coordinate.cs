// Stand-in for Bentley.Geometry.Common.Coordinate of the geometry library (not available here): a single point.
namespace Bentley.Geometry.Common
{
    public class Coordinate : GeometryBase
    {
        readonly DPoint3d _point;

        public Coordinate(DPoint3d point) { _point = point; }

        public void GetCoordinate(out DPoint3d point) { point = _point; }
    }
}
