// Stand-in for Bentley.Geometry.Common.LineSegment of the geometry library (not available here): a straight segment.
namespace Bentley.Geometry.Common
{
    public class LineSegment : GeometryBase, ICurve
    {
        readonly DPoint3d _start;
        readonly DPoint3d _end;

        public LineSegment(DPoint3d start, DPoint3d end)
        {
            _start = start;
            _end = end;
        }

        public void GetLineSegment(out DPoint3d start, out DPoint3d end)
        {
            start = _start;
            end = _end;
        }

        public DPoint3d StartPoint { get { return _start; } }
    }
}
