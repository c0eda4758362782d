// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.Arc of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    /// <summary>A circular segment of a PolySeg. The stand-in's PolySeg joins its nodes with straight lines, so it makes none itself.</summary>
    public class Arc : Segment
    {
        internal Arc(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, double delta) : base(owner, index) { Delta = delta; }

        /// <summary>The angle the arc turns through, radians.</summary>
        public double Delta { get; }

        /// <summary>An arc from its begin point round its centre to its end point, turning to the side given (Left: counter-clockwise).</summary>
        public Arc(Point3D beginPoint, Point3D radiusPoint, Point3D endPoint, Side side) : base(beginPoint, endPoint)
        {
            RadiusPoint = radiusPoint;
            turn = side;
            Delta = Sweep(endPoint);
            if (Delta < 1e-12) Delta = 2 * Math.PI;
        }

        private Side turn;

        /// <summary>The centre.</summary>
        public Point3D RadiusPoint { get; }

        public double Radius => Point3D.Distance2D(RadiusPoint, StartPoint);

        public override Side Side => turn;

        public override SegmentType Type => SegmentType.Arc;

        public override double Length => Radius * Delta;

        public override Segment Clone() => new Arc(StartPoint, RadiusPoint, EndPoint, turn);

        /// <summary>The angle from the begin point round to the point, in the arc's turning direction (0 to 2 pi).</summary>
        private double Sweep(Point3D point)
        {
            double a0 = Math.Atan2(StartPoint.Y - RadiusPoint.Y, StartPoint.X - RadiusPoint.X);
            double a1 = Math.Atan2(point.Y - RadiusPoint.Y, point.X - RadiusPoint.X);
            double d = turn == Side.Right ? a0 - a1 : a1 - a0;
            d %= 2 * Math.PI;
            return d < 0 ? d + 2 * Math.PI : d;
        }

        /// <summary>The nearest point of the arc's circle: its place along the arc (0 at the begin, 1 at the end), the point, and the side
        /// of the arc it lies on (the centre's side inside the circle).</summary>
        public override bool ProjectPoint(Point3D point, out double unitParameter, out Point3D onLine, out Side side)
        {
            var v = new Vector3D(point.X - RadiusPoint.X, point.Y - RadiusPoint.Y, 0);
            double r = Radius, d = v.Length2D;
            if (d == 0 || r == 0) { unitParameter = double.NaN; onLine = Point3D.Undefined; side = Side.None; return false; }
            onLine = new Point3D(RadiusPoint.X + v.X / d * r, RadiusPoint.Y + v.Y / d * r, StartPoint.Z);
            double sweep = Sweep(onLine);
            if (sweep - Delta > 2 * Math.PI - sweep) sweep -= 2 * Math.PI;
            unitParameter = sweep / Delta;
            bool inside = d < r;
            side = Math.Abs(d - r) < 1e-12 ? Side.None : inside ? turn : (turn == Side.Left ? Side.Right : Side.Left);
            return true;
        }

        /// <summary>The unit direction of travel at the parameter.</summary>
        public override bool Slope(double unitParameter, out Vector3D slope)
        {
            double a0 = Math.Atan2(StartPoint.Y - RadiusPoint.Y, StartPoint.X - RadiusPoint.X);
            double a = a0 + (turn == Side.Right ? -1 : 1) * Delta * unitParameter;
            slope = turn == Side.Right ? new Vector3D(Math.Sin(a), -Math.Cos(a), 0) : new Vector3D(-Math.Sin(a), Math.Cos(a), 0);
            return Radius > 0;
        }

        /// <summary>Moves the arc sideways: towards its centre when offset to the side it turns to, away otherwise.</summary>
        public override void Offset(Side side, double distance)
        {
            double r = Radius, nr = side == turn ? r - distance : r + distance;
            if (r == 0 || nr <= 0) return;
            Owner.Points[Index] = RadiusPoint + (StartPoint - RadiusPoint) * (nr / r);
            Owner.Points[Index + 1] = RadiusPoint + (EndPoint - RadiusPoint) * (nr / r);
        }

        /// <summary>Where the arc's circle meets the line through two points.</summary>
        internal IEnumerable<Point3D> CircleLine(Point3D a, Point3D b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, fx = a.X - RadiusPoint.X, fy = a.Y - RadiusPoint.Y, r = Radius;
            double qa = dx * dx + dy * dy, qb = 2 * (fx * dx + fy * dy), qc = fx * fx + fy * fy - r * r;
            double disc = qb * qb - 4 * qa * qc;
            if (qa == 0 || disc < -1e-12) yield break;
            disc = Math.Sqrt(Math.Max(0, disc));
            yield return Point3D.Lerp(a, b, (-qb - disc) / (2 * qa));
            if (disc > 1e-12) yield return Point3D.Lerp(a, b, (-qb + disc) / (2 * qa));
        }

        /// <summary>Where the circles of two arcs meet.</summary>
        internal static IEnumerable<Point3D> CircleCircle(Arc one, Arc two)
        {
            Point3D c0 = one.RadiusPoint, c1 = two.RadiusPoint;
            double r0 = one.Radius, r1 = two.Radius, d = Point3D.Distance2D(c0, c1);
            if (d == 0 || d > r0 + r1 + 1e-12 || d < Math.Abs(r0 - r1) - 1e-12) yield break;
            double a = (r0 * r0 - r1 * r1 + d * d) / (2 * d), h = Math.Sqrt(Math.Max(0, r0 * r0 - a * a));
            double mx = c0.X + a * (c1.X - c0.X) / d, my = c0.Y + a * (c1.Y - c0.Y) / d;
            yield return new Point3D(mx + h * (c1.Y - c0.Y) / d, my - h * (c1.X - c0.X) / d, one.StartPoint.Z);
            if (h > 1e-12) yield return new Point3D(mx - h * (c1.Y - c0.Y) / d, my + h * (c1.X - c0.X) / d, one.StartPoint.Z);
        }
    
        /// <summary>The point of the arc at the parameter (0 at the begin, 1 at the end); the height runs evenly between the ends.</summary>
        public override bool ComputePoint(double unitParameter, out Point3D point)
        {
            double a0 = Math.Atan2(StartPoint.Y - RadiusPoint.Y, StartPoint.X - RadiusPoint.X);
            double a = a0 + (turn == Side.Right ? -1 : 1) * Delta * unitParameter, r = Radius;
            point = new Point3D(RadiusPoint.X + r * Math.Cos(a), RadiusPoint.Y + r * Math.Sin(a), StartPoint.Z + (EndPoint.Z - StartPoint.Z) * unitParameter);
            return r > 0;
        }

        /// <summary>An arc of a PolySeg (its nodes at the index and the next), round the centre, turning to the side.</summary>
        internal Arc(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, Point3D radiusPoint, Side side) : base(owner, index)
        {
            RadiusPoint = radiusPoint;
            turn = side;
            Delta = Sweep(EndPoint);
            if (Delta < 1e-12) Delta = 2 * Math.PI;
        }

        /// <summary>An arc of the radius from its begin point to its end point, its centre left of the chord (a half circle when the chord is
        /// the diameter), turning left.</summary>
        public Arc(Point3D beginPoint, Point3D endPoint, double radius)
            : this(beginPoint, CentreLeftOfChord(beginPoint, endPoint, radius), endPoint, Side.Left) { }

        private static Point3D CentreLeftOfChord(Point3D a, Point3D b, double radius)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, c = Math.Sqrt(dx * dx + dy * dy);
            double h = Math.Sqrt(Math.Max(0, radius * radius - c * c / 4));
            return c == 0 ? a : new Point3D((a.X + b.X) / 2 - dy / c * h, (a.Y + b.Y) / 2 + dx / c * h, a.Z);
        }

        /// <summary>An arc leaving its begin point along the direction given, of the radius and length, turning to the side.</summary>
        public Arc(Point3D beginPoint, Vector3D direction, double radius, double length, Side side)
            : this(beginPoint, CentreBeside(beginPoint, direction, radius, side), EndRound(beginPoint, CentreBeside(beginPoint, direction, radius, side), length / radius, side), side) { }

        private static Point3D CentreBeside(Point3D begin, Vector3D direction, double radius, Side side)
        {
            double l = Math.Sqrt(direction.X * direction.X + direction.Y * direction.Y), s = side == Side.Right ? -1 : 1;
            return l == 0 ? begin : new Point3D(begin.X - s * direction.Y / l * radius, begin.Y + s * direction.X / l * radius, begin.Z);
        }

        private static Point3D EndRound(Point3D begin, Point3D centre, double angle, Side side)
        {
            double a = side == Side.Right ? -angle : angle, vx = begin.X - centre.X, vy = begin.Y - centre.Y;
            return new Point3D(centre.X + vx * Math.Cos(a) - vy * Math.Sin(a), centre.Y + vx * Math.Sin(a) + vy * Math.Cos(a), begin.Z);
        }
}
}
