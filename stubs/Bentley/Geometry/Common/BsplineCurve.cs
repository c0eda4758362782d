// Stand-in for Bentley.Geometry.Common.BsplineCurve of the geometry library (not available here): a B-spline curve by its control points.
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public class BsplineCurve : GeometryBase, ICurve
    {
        readonly List<DPoint3d> _controlPoints;

        public BsplineCurve(IEnumerable<DPoint3d> controlPoints) { _controlPoints = new List<DPoint3d>(controlPoints); }

        public int GetControlPointCount() { return _controlPoints.Count; }

        public bool TryGetControlPoint(int index, out DPoint3d point)
        {
            if (index < 0 || index >= _controlPoints.Count)
            {
                point = default(DPoint3d);
                return false;
            }
            point = _controlPoints[index];
            return true;
        }

        public IEnumerable<DPoint3d> ControlPoints() { return _controlPoints; }

        public DPoint3d StartPoint { get { return _controlPoints.Count > 0 ? _controlPoints[0] : default(DPoint3d); } }
    }
}
