// Stand-in for Bentley.Geometry.Common.LineString of the geometry library (not available here): an open polyline.
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public class LineString : GeometryBase, ICurve
    {
        readonly List<DPoint3d> _points;

        public LineString(IEnumerable<DPoint3d> points) { _points = new List<DPoint3d>(points); }

        public IEnumerable<DPoint3d> Points() { return _points; }

        public DPoint3d StartPoint { get { return _points.Count > 0 ? _points[0] : default(DPoint3d); } }
    }
}
