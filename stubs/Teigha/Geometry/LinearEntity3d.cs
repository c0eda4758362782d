// Stand-in for the CAD library's Teigha.Geometry.LinearEntity3d: shared line maths.
using System;

namespace Teigha.Geometry
{
    [System.Serializable]
    public abstract class LinearEntity3d : Curve3d
    {
        /// <summary>
        /// Points here are plain fields set by the constructor; the library's linear entities wrap
        /// native geometry.
        /// </summary>
        protected LinearEntity3d() { }
        protected LinearEntity3d(Point3d p1, Point3d p2) { StartPoint = p1; EndPoint = p2; }

        protected abstract bool Bounded { get; }

        public Point3d StartPoint { get; protected set; }
        public Point3d EndPoint { get; protected set; }
        public Point3d PointOnLine => StartPoint;
        public Vector3d Direction => (EndPoint - StartPoint).GetNormal();

        public PointOnCurve3d GetClosestPointTo(Point3d p)
        {
            var d = EndPoint - StartPoint;
            var len2 = d.LengthSqrd;
            double t = len2 == 0 ? 0 : (p - StartPoint).DotProduct(d) / len2;
            if (Bounded) t = Math.Max(0, Math.Min(1, t));
            return new PointOnCurve3d(this, t, StartPoint + d * t);
        }

        public double GetDistanceTo(Point3d p) => GetClosestPointTo(p).Point.DistanceTo(p);

        public bool IsOn(Point3d p) => GetDistanceTo(p) <= Tolerance.Global.EqualPoint;

        public bool IsParallelTo(LinearEntity3d other) => Direction.IsParallelTo(other.Direction);

        /// <summary>Intersection of two coplanar lines; null when parallel or off the bounds.</summary>
        public Point3d[] IntersectWith(LinearEntity3d other)
        {
            var d1 = EndPoint - StartPoint; var d2 = other.EndPoint - other.StartPoint;
            var n = d1.CrossProduct(d2);
            if (n.Length <= 1e-12) return null;
            var w = other.StartPoint - StartPoint;
            var t = w.CrossProduct(d2).DotProduct(n) / n.LengthSqrd;
            var s = w.CrossProduct(d1).DotProduct(n) / n.LengthSqrd;
            var eps = 1e-9;
            if (Bounded && (t < -eps || t > 1 + eps)) return null;
            if (other.Bounded && (s < -eps || s > 1 + eps)) return null;
            return new[] { StartPoint + d1 * t };
        }

        public override Curve3d TransformBy(Matrix3d m)
        {
            StartPoint = StartPoint.TransformBy(m);
            EndPoint = EndPoint.TransformBy(m);
            return this;
        }
    }
}
