// Stand-in for the CAD library's Teigha.Geometry.CircularArc2d: a 2D circular arc from a start to an
// end angle, measured from a reference vector, counterclockwise unless isClockWise.
using System;
using System.Collections.Generic;

namespace Teigha.Geometry
{
    [Serializable]
    public class CircularArc2d : Curve2d
    {
        private readonly double _startAngle;
        private readonly double _endAngle;
        private readonly double _refAngle;
        private readonly bool _clockWise;

        public CircularArc2d(Point2d center, double radius, double startAngle, double endAngle, Vector2d referenceVector, bool isClockWise)
        {
            Center = center;
            Radius = radius;
            _startAngle = startAngle;
            _endAngle = endAngle;
            _refAngle = referenceVector.Angle;
            _clockWise = isClockWise;
            StartPoint = PointAt(startAngle);
            EndPoint = PointAt(endAngle);
        }

        public Point2d Center { get; }
        public double Radius { get; }

        private Point2d PointAt(double angle)
        {
            var a = _refAngle + (_clockWise ? -angle : angle);
            return new Point2d(Center.X + Radius * Math.Cos(a), Center.Y + Radius * Math.Sin(a));
        }

        /// <summary>Whether the point lies on the circle within the arc's span.</summary>
        public bool IsOn(Point2d p)
        {
            if (Math.Abs(Center.DistanceTo(p) - Radius) > 1e-9 * Math.Max(1, Radius)) return false;
            var a = Math.Atan2(p.Y - Center.Y, p.X - Center.X) - _refAngle;
            if (_clockWise) a = -a;
            var span = Normalize(_endAngle - _startAngle);
            if (span == 0) span = 2 * Math.PI;
            return Normalize(a - _startAngle) <= span + 1e-12;
        }

        private static double Normalize(double a)
        {
            a %= 2 * Math.PI;
            return a < 0 ? a + 2 * Math.PI : a;
        }

        /// <summary>Where the full circle meets the segment (not checked against the arc's span); null when nowhere.</summary>
        public Point2d[] IntersectWith(LinearEntity2d line)
        {
            var d = line.EndPoint - line.StartPoint;
            var f = line.StartPoint - Center;
            var a = d.DotProduct(d);
            var b = 2 * f.DotProduct(d);
            var c = f.DotProduct(f) - Radius * Radius;
            var disc = b * b - 4 * a * c;
            if (a == 0 || disc < 0) return null;
            var res = new List<Point2d>();
            var sq = Math.Sqrt(disc);
            foreach (var t in disc == 0 ? new[] { -b / (2 * a) } : new[] { (-b - sq) / (2 * a), (-b + sq) / (2 * a) })
            {
                if (line.Covers(t, 1e-9)) res.Add(line.StartPoint + d * t);
            }
            return res.Count == 0 ? null : res.ToArray();
        }
    }
}
