// Stand-in for the CAD library's Teigha.Geometry.LinearEntity2d: shared 2D line maths (infinite, ray or segment).
using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    [Serializable]
    public abstract class LinearEntity2d : Curve2d
    {
        protected LinearEntity2d(Point2d p1, Point2d p2) { StartPoint = p1; EndPoint = p2; }

        /// <summary>Whether the parameter t (0 at the first point, 1 at the second) lies on the entity.</summary>
        internal abstract bool Covers(double t, double eps);

        public Vector2d Direction => (EndPoint - StartPoint).GetNormal();

        public bool IsOn(Point2d p)
        {
            var d = EndPoint - StartPoint;
            var len2 = d.DotProduct(d);
            if (len2 == 0) return p.IsEqualTo(StartPoint);
            var t = (p - StartPoint).DotProduct(d) / len2;
            var q = StartPoint + d * t;
            return q.DistanceTo(p) <= 1e-9 && Covers(t, 1e-9);
        }

        /// <summary>The crossing point of the two entities; empty when parallel or apart.</summary>
        public Point2d[] IntersectWith(LinearEntity2d other)
        {
            var d1 = EndPoint - StartPoint;
            var d2 = other.EndPoint - other.StartPoint;
            var den = d1.X * d2.Y - d1.Y * d2.X;
            if (Math.Abs(den) <= 1e-12) return new Point2d[0];
            var w = other.StartPoint - StartPoint;
            var t = (w.X * d2.Y - w.Y * d2.X) / den;
            var s = (w.X * d1.Y - w.Y * d1.X) / den;
            const double eps = 1e-9;
            if (!Covers(t, eps) || !other.Covers(s, eps)) return new Point2d[0];
            return new[] { StartPoint + d1 * t };
        }
    }
}
