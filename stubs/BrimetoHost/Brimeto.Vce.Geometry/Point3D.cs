// Stand-in for Brimeto.Vce.Geometry.Point3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    [Serializable]
    public struct Point3D : IEquatable<Point3D>
    {
        public double X;
        public double Y;
        public double Z;

        public static readonly Point3D Undefined = new Point3D(double.NaN, double.NaN, double.NaN);
        public const double NullValue = double.NaN;
        public static readonly Point3D Zero = new Point3D(0, 0, 0);

        public Point3D(double x, double y) { X = x; Y = y; Z = double.NaN; }
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3D(Point3D p) { X = p.X; Y = p.Y; Z = p.Z; }

        /// <summary>The height is known.</summary>
        public bool Is1D => !double.IsNaN(Z);
        public bool Is2D => !double.IsNaN(X) && !double.IsNaN(Y);
        public bool Is3D => Is2D && !double.IsNaN(Z);
        public bool IsUndefined => double.IsNaN(X) && double.IsNaN(Y) && double.IsNaN(Z);
        public bool IsValid => Is2D;

        public static Point3D operator +(Point3D a, Point3D b) => new Point3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point3D operator +(Point3D a, Vector3D b) => new Point3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point3D operator -(Point3D a, Vector3D b) => new Point3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3D operator -(Point3D a, Point3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3D operator *(Point3D a, double f) => new Point3D(a.X * f, a.Y * f, a.Z * f);
        public static Point3D operator *(double f, Point3D a) => new Point3D(a.X * f, a.Y * f, a.Z * f);
        public static Point3D operator /(Point3D a, double f) => new Point3D(a.X / f, a.Y / f, a.Z / f);
        public static bool operator ==(Point3D a, Point3D b) => a.Equals(b);
        public static bool operator !=(Point3D a, Point3D b) => !a.Equals(b);
        public static explicit operator Vector3D(Point3D p) => new Vector3D(p.X, p.Y, p.Z);

        /// <summary>Horizontal distance (X, Y).</summary>
        public static double Distance2D(Point3D a, Point3D b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        /// <summary>Distance in 3D where both heights are known, else horizontal.</summary>
        public static double Distance(Point3D a, Point3D b)
        {
            double dz = (double.IsNaN(a.Z) || double.IsNaN(b.Z)) ? 0 : a.Z - b.Z;
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + dz * dz);
        }
        public static double SquaredDistance(Point3D a, Point3D b) { double d = Distance(a, b); return d * d; }
        public double DistanceTo(Point3D other) => Distance(this, other);
        public double Distance2D(Point3D other) => Distance2D(this, other);
        public static double Distance2D(ref Point3D a, ref Point3D b) => Distance2D(a, b);
        public static Point3D MidPoint(Point3D a, Point3D b) => new Point3D((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2);
        public static Point3D Lerp(Point3D a, Point3D b, double t) => new Point3D(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, a.Z + (b.Z - a.Z) * t);
        public static Point3D MeanValue(Point3D a, Point3D b) => MidPoint(a, b);
        public static Point3D MeanValue(IEnumerable<Point3D> points)
        {
            var list = points.ToList();
            if (list.Count == 0) return Undefined;
            return new Point3D(list.Average(p => p.X), list.Average(p => p.Y), list.Average(p => p.Z));
        }
        public static bool IsDuplicate(Point3D a, Point3D b) => IsDuplicate(a, b, 1e-6);
        /// <summary>X, Y and Z in that order.</summary>
        public double[] ToArray() => new[] { X, Y, Z };

        public static bool IsDuplicate(ref Point3D a, ref Point3D b) => IsDuplicate(a, b);
        public bool IsDuplicate(Point3D other) => IsDuplicate(this, other, 1e-6);
        public bool IsDuplicate2D(Point3D other) => Distance2D(this, other) <= 1e-6;
        /// <summary>The point without its height.</summary>
        public Point3D To2D() => new Point3D(X, Y);

        /// <summary>Reads a point a body holds under the name (as written by SubSinkSerialize).</summary>
        public Point3D(Brimeto.Vce.Persistence.IPersistentComponentSource source, string name)
        {
            var xyz = (double[])source.GetArray(name);
            X = xyz[0]; Y = xyz[1]; Z = xyz[2];
        }

        /// <summary>Writes the point into a body under the name.</summary>
        public void SubSinkSerialize(Brimeto.Vce.Persistence.IPersistentComponentSink sink, string name) => sink.AddValue(name, new[] { X, Y, Z });
        public static bool IsDuplicate(Point3D a, Point3D b, double tolerance) => Distance(a, b) <= tolerance;

        public bool Equals(Point3D other) => Same(X, other.X) && Same(Y, other.Y) && Same(Z, other.Z);
        private static bool Same(double a, double b) => a == b || (double.IsNaN(a) && double.IsNaN(b));
        public override bool Equals(object obj) => obj is Point3D p && Equals(p);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 17);
        public override string ToString() => $"({X}, {Y}, {Z})";
            /// <summary>How many leading components are defined: 3 in space, 2 in the plane.</summary>
        public int Dimensions => double.IsNaN(X) || double.IsNaN(Y) ? 0 : double.IsNaN(Z) ? 2 : 3;
        /// <summary>The point the distance away along the plane angle (from the X axis, counter-clockwise, radians).</summary>
        public Point3D Go(double angle, double distance) => new Point3D(X + distance * Math.Cos(angle), Y + distance * Math.Sin(angle), Z);
        public Vector3D ToVector3D() => new Vector3D(X, Y, Z);
        public static bool IsDuplicate3D(ref Point3D a, ref Point3D b, double tolerance) => Distance(a, b) <= tolerance;
        public Point3D(Vector3D v) { X = v.X; Y = v.Y; Z = v.Z; }
        public static double Distance(ref Point3D a, ref Point3D b) => Distance(a, b);
        public static bool IsDuplicate2D(ref Point3D a, ref Point3D b) => Distance2D(a, b) <= 1e-6;

        /// <summary>The squared distance in space to the other point, and the plan distance to it.</summary>
        public double DistanceToSquared(Point3D other) => (other.X - X) * (other.X - X) + (other.Y - Y) * (other.Y - Y) + (double.IsNaN(Z) || double.IsNaN(other.Z) ? 0 : (other.Z - Z) * (other.Z - Z));
        public double DistanceXY(ref Point3D other) => Distance2D(this, other);

        /// <summary>Whether no coordinate is set (the undefined point).</summary>
        public bool IsNull() => IsUndefined;

        /// <summary>A surface vertex's point as a plain point (the stand-in's vertices are points already).</summary>
        public Point3D GetMathematic() => this;
}
}
