// Stand-in for the CAD system's Itjp.Ijcad.Geometry.Vector3d: a 3D vector with real arithmetic.
using System;

namespace Itjp.Ijcad.Geometry
{
    public struct Vector3d : IEquatable<Vector3d>
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);

        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double LengthSqrd => X * X + Y * Y + Z * Z;
        public bool IsZeroLength() => Length <= Tolerance.Global.EqualVector;
        public bool IsZeroLength(Tolerance tol) => Length <= tol.EqualVector;

        public Vector3d GetNormal()
        {
            var l = Length;
            return l == 0 ? this : new Vector3d(X / l, Y / l, Z / l);
        }
        public Vector3d Negate() => new Vector3d(-X, -Y, -Z);
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;

        /// <summary>The vector mirrored in the plane with the given normal.</summary>
        public Vector3d Mirror(Vector3d normalToPlane)
        {
            var n = normalToPlane.GetNormal();
            var d = 2 * DotProduct(n);
            return new Vector3d(X - n.X * d, Y - n.Y * d, Z - n.Z * d);
        }
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public Vector3d MultiplyBy(double d) => new Vector3d(X * d, Y * d, Z * d);
        public Vector3d DivideBy(double d) => new Vector3d(X / d, Y / d, Z / d);
        public Vector3d Add(Vector3d v) => this + v;
        public Vector3d Subtract(Vector3d v) => this - v;
        public Vector3d TransformBy(Matrix3d m) => m * this;
        public Vector3d RotateBy(double angle, Vector3d axis) => Matrix3d.Rotation(angle, axis, Point3d.Origin) * this;
        public Vector3d GetPerpendicularVector()
        {
            var a = Math.Abs(X) < 1.0 / 64 && Math.Abs(Y) < 1.0 / 64 ? YAxis.CrossProduct(this) : ZAxis.CrossProduct(this);
            return a.GetNormal();
        }

        /// <summary>Unsigned angle in [0, π].</summary>
        public double GetAngleTo(Vector3d v)
        {
            var d = Length * v.Length;
            if (d == 0) return 0;
            var c = Math.Max(-1, Math.Min(1, DotProduct(v) / d));
            return Math.Acos(c);
        }

        /// <summary>Angle in [0, 2π) measured counter-clockwise about the reference axis.</summary>
        public double GetAngleTo(Vector3d v, Vector3d referenceVector)
        {
            var a = GetAngleTo(v);
            if (CrossProduct(v).DotProduct(referenceVector) < 0) a = 2 * Math.PI - a;
            return a == 2 * Math.PI ? 0 : a;
        }

        public bool IsParallelTo(Vector3d v) => IsParallelTo(v, Tolerance.Global);
        public bool IsParallelTo(Vector3d v, Tolerance tol) => GetNormal().CrossProduct(v.GetNormal()).Length <= tol.EqualVector;
        public bool IsPerpendicularTo(Vector3d v) => Math.Abs(GetNormal().DotProduct(v.GetNormal())) <= Tolerance.Global.EqualVector;
        public bool IsCodirectionalTo(Vector3d v) => IsParallelTo(v) && DotProduct(v) > 0;
        public bool IsEqualTo(Vector3d v) => IsEqualTo(v, Tolerance.Global);
        public bool IsEqualTo(Vector3d v, Tolerance tol) => (this - v).Length <= tol.EqualVector;
        public Vector2d Convert2d(Plane plane)
        {
            var cs = plane.GetCoordinateSystem();
            return new Vector2d(DotProduct(cs.Xaxis), DotProduct(cs.Yaxis));
        }
        public double[] ToArray() => new[] { X, Y, Z };

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => a.Negate();
        public static Vector3d operator *(Vector3d a, double d) => a.MultiplyBy(d);
        public static Vector3d operator *(double d, Vector3d a) => a.MultiplyBy(d);
        public static Vector3d operator /(Vector3d a, double d) => a.DivideBy(d);
        public static Vector3d operator *(Matrix3d m, Vector3d v) => m.Apply(v);
        public static bool operator ==(Vector3d a, Vector3d b) => a.Equals(b);
        public static bool operator !=(Vector3d a, Vector3d b) => !a.Equals(b);

        public bool Equals(Vector3d o) => X == o.X && Y == o.Y && Z == o.Z;
        public override bool Equals(object obj) => obj is Vector3d v && Equals(v);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 17);
        public override string ToString() => $"({X},{Y},{Z})";
    }
}
