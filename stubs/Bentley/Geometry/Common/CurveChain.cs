// Stand-in for Bentley.Geometry.Common.CurveChain of the geometry library (not available here): curves joined end to end.
using System.Collections.Generic;

namespace Bentley.Geometry.Common
{
    public class CurveChain : GeometryBase, ICurve
    {
        readonly List<ICurve> _curves;

        public CurveChain(IEnumerable<ICurve> curves) { _curves = new List<ICurve>(curves); }

        public IEnumerable<ICurve> Curves() { return _curves; }

        public DPoint3d StartPoint { get { return _curves.Count > 0 ? _curves[0].StartPoint : default(DPoint3d); } }
    }
}
