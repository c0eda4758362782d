// Stand-in for the CAD library's Teigha.Geometry.Point2d: a 2D point with real arithmetic.
using System;

namespace Teigha.Geometry
{
    [System.Serializable]
    public struct Point2d : IEquatable<Point2d>
    {
        public Point2d(double x, double y) { X = x; Y = y; }

        public double X { get; }
        public double Y { get; }
        public static Point2d Origin => new Point2d(0, 0);

        public double DistanceTo(Point2d p) => (p - this).Length;
        public Vector2d GetVectorTo(Point2d p) => p - this;
        public double GetDistanceTo(Point2d p) => DistanceTo(p);
        public Vector2d GetAsVector() => new Vector2d(X, Y);
        public bool IsEqualTo(Point2d p) => DistanceTo(p) <= Tolerance.Global.EqualPoint;
        public bool IsEqualTo(Point2d p, Tolerance tol) => DistanceTo(p) <= tol.EqualPoint;
        public Point2d RotateBy(double angle, Point2d center)
        {
            var dx = X - center.X; var dy = Y - center.Y;
            var c = Math.Cos(angle); var s = Math.Sin(angle);
            return new Point2d(center.X + dx * c - dy * s, center.Y + dx * s + dy * c);
        }

        public static Point2d operator +(Point2d p, Vector2d v) => new Point2d(p.X + v.X, p.Y + v.Y);
        public static Point2d operator -(Point2d p, Vector2d v) => new Point2d(p.X - v.X, p.Y - v.Y);
        public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static bool operator ==(Point2d a, Point2d b) => a.Equals(b);
        public static bool operator !=(Point2d a, Point2d b) => !a.Equals(b);

        public bool Equals(Point2d o) => X == o.X && Y == o.Y;
        public override bool Equals(object obj) => obj is Point2d p && Equals(p);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);
        public override string ToString() => $"({X},{Y})";
    }
}
