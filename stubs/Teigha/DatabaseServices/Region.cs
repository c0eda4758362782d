// Stand-in for the CAD library's Teigha.DatabaseServices.Region: a planar area bounded by one outer
// loop and any number of hole loops (circles or closed polylines). Exploding gives the loop curves,
// the outer loop counter-clockwise and the holes clockwise, lines in running order.
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Region : Entity
    {
        private Curve _outer;
        private List<Curve> _holes = new List<Curve>();

        public Region() { }

        public bool IsNull => _outer == null;

        public static DBObjectCollection CreateFromCurves(DBObjectCollection curves)
        {
            var res = new DBObjectCollection();
            foreach (DBObject o in curves)
            {
                if (o is Circle c) res.Add(new Region { _outer = (Curve)c.Clone() });
                else if (o is Polyline p && (p.Closed || p.StartPoint.IsEqualTo(p.EndPoint)) && p.NumberOfVertices >= 2)
                {
                    var q = (Polyline)p.Clone();
                    q.Closed = true;
                    if (q.SignedArea < 0) q.Reverse();
                    res.Add(new Region { _outer = q });
                }
                else throw new Exception(ErrorStatus.InvalidInput, "Only circles and closed polylines make regions in the stand-in.");
            }
            return res;
        }

        /// <summary>Subtracting takes the other region's outline as a hole; the other region is left empty.</summary>
        public void BooleanOperation(BooleanOperationType operation, Region other)
        {
            if (operation != BooleanOperationType.BoolSubtract) throw new Exception(ErrorStatus.NotImplementedYet, operation.ToString());
            if (other._outer != null) _holes.Add(other._outer);
            other._outer = null;
            other._holes = new List<Curve>();
        }

        public double Area => _outer == null ? 0 : _outer.Area - _holes.Sum(h => h.Area);

        public double Perimeter => Loops().Sum(c => c is Line l ? l.Length : c is Arc a ? a.Length : c is Circle ci ? ci.Circumference : 0);

        public override Extents3d GeometricExtents => _outer?.GeometricExtents ?? throw new Exception(ErrorStatus.InvalidExtents);

        protected override void TransformGeometry(Matrix3d m)
        {
            _outer?.TransformBy(m);
            foreach (var h in _holes) h.TransformBy(m);
        }

        protected override void CloneFieldsFrom(DBObject source)
        {
            var r = (Region)source;
            _outer = (Curve)r._outer?.Clone();
            _holes = r._holes.Select(h => (Curve)h.Clone()).ToList();
        }

        protected override void ExplodeInto(DBObjectCollection set)
        {
            foreach (var c in Loops())
            {
                CopyPropertiesTo(c);
                set.Add(c);
            }
        }

        private IEnumerable<Curve> Loops()
        {
            if (_outer == null) yield break;
            foreach (var c in LoopCurves(_outer, false)) yield return c;
            foreach (var h in _holes)
                foreach (var c in LoopCurves(h, true)) yield return c;
        }

        private static IEnumerable<Curve> LoopCurves(Curve loop, bool clockwise)
        {
            if (loop is Circle c)
            {
                yield return (Curve)c.Clone();
                yield break;
            }
            var p = (Polyline)loop.Clone();
            if ((p.SignedArea < 0) != clockwise) p.Reverse();
            var parts = new DBObjectCollection();
            p.Explode(parts);
            foreach (DBObject o in parts) yield return (Curve)o;
        }
    }
}
