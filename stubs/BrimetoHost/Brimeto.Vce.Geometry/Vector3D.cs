// Stand-in for Brimeto.Vce.Geometry.Vector3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    [Serializable]
    public struct Vector3D : IEquatable<Vector3D>
    {
        public double X;
        public double Y;
        public double Z;

        public static readonly Vector3D Invalid = new Vector3D(double.NaN, double.NaN, double.NaN);
        public static readonly Vector3D Zero = new Vector3D(0, 0, 0);
        public static readonly Vector3D XAxis = new Vector3D(1, 0, 0);
        public static readonly Vector3D YAxis = new Vector3D(0, 1, 0);
        public static readonly Vector3D ZAxis = new Vector3D(0, 0, 1);

        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public bool Is2D => !double.IsNaN(X) && !double.IsNaN(Y);
        public bool Is3D => Is2D && !double.IsNaN(Z);
        public Vector3D(double x, double y) { X = x; Y = y; Z = 0; }
        public Vector3D(Point3D from, Point3D to) { X = to.X - from.X; Y = to.Y - from.Y; Z = to.Z - from.Z; }
        public Vector3D(ref Point3D from, ref Point3D to) : this(from, to) { }

        /// <summary>The vector's length; setting it scales the vector to that length.</summary>
        public double Length
        {
            get => Math.Sqrt(X * X + Y * Y + Z * Z);
            set { double l = Length; if (l != 0) { X *= value / l; Y *= value / l; Z *= value / l; } }
        }

        public double Length2D => Math.Sqrt(X * X + Y * Y);
        public bool IsValid => !double.IsNaN(X) && !double.IsNaN(Y) && !double.IsNaN(Z);
        /// <summary>The unit vector in this direction.</summary>
        public Vector3D Direction { get { double l = Length; return l == 0 ? Invalid : new Vector3D(X / l, Y / l, Z / l); } }
        public Vector3D Normalized() => Direction;
        public void Normalize() { this = Direction; }
        /// <summary>Plane angle of the vector from north (the Y axis), clockwise, radians (the parts turn it into a bearing with Bearing.FromNorthAzimuth).</summary>
        public double Azimuth => Math.Atan2(X, Y);

        public static Vector3D operator +(Vector3D a, Vector3D b) => new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3D operator -(Vector3D a, Vector3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3D operator -(Vector3D a) => new Vector3D(-a.X, -a.Y, -a.Z);
        public static Vector3D operator *(Vector3D a, double f) => new Vector3D(a.X * f, a.Y * f, a.Z * f);
        public static Vector3D operator *(double f, Vector3D a) => new Vector3D(a.X * f, a.Y * f, a.Z * f);
        public static Vector3D operator /(Vector3D a, double f) => new Vector3D(a.X / f, a.Y / f, a.Z / f);
        public static bool operator ==(Vector3D a, Vector3D b) => a.Equals(b);
        public static bool operator !=(Vector3D a, Vector3D b) => !a.Equals(b);
        public static explicit operator Point3D(Vector3D v) => new Point3D(v.X, v.Y, v.Z);

        public static double DotProduct(Vector3D a, Vector3D b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        public static Vector3D CrossProduct(Vector3D a, Vector3D b) => new Vector3D(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        /// <summary>Angle between two vectors in space, radians in [0, pi].</summary>
        public static double DotProduct(ref Vector3D a, ref Vector3D b) => DotProduct(a, b);
        public static Vector3D CrossProduct(ref Vector3D a, ref Vector3D b) => CrossProduct(a, b);

        public static double ThreeDimensionsAngleBetween(Vector3D a, Vector3D b)
        {
            double d = a.Length * b.Length;
            if (d == 0) return 0;
            return Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(a, b) / d)));
        }
        /// <summary>Signed plane angle turning from a to b, radians in (-pi, pi], left positive.</summary>
        public static double DeflectionAngle(Vector3D a, Vector3D b) => Math.Atan2(a.X * b.Y - a.Y * b.X, a.X * b.X + a.Y * b.Y);

        public bool Equals(Vector3D o) => X == o.X && Y == o.Y && Z == o.Z;
        public static bool Equals(Vector3D a, Vector3D b) => a.Equals(b);
        public override bool Equals(object obj) => obj is Vector3D v && Equals(v);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 17);
        public override string ToString() => $"<{X}, {Y}, {Z}>";
            public double Magnitude => Length;
        /// <summary>How many leading components are defined: 3 in space, 2 in the plane.</summary>
        public int Dimensions => double.IsNaN(X) || double.IsNaN(Y) ? 0 : double.IsNaN(Z) ? 2 : 3;
        /// <summary>Plane angle from the X axis, counter-clockwise, radians; setting it turns the vector, keeping its plane length.</summary>
        public double Angle
        {
            get => Math.Atan2(Y, X);
            set { double l = Length2D; X = l * Math.Cos(value); Y = l * Math.Sin(value); }
        }
        /// <summary>Angle above the horizontal plane, radians.</summary>
        public double Horizon => Math.Atan2(double.IsNaN(Z) ? 0 : Z, Length2D);
        public void Rotate180() { X = -X; Y = -Y; if (!double.IsNaN(Z)) Z = -Z; }
        /// <summary>Turns the vector a quarter turn in the plane, to the left (counter-clockwise) or the right.</summary>
        public void Rotate90(Side side)
        {
            double x = X;
            if (side == Side.Right) { X = Y; Y = -x; }
            else { X = -Y; Y = x; }
        }
        /// <summary>The plane angle turning from the first vector to the second toward the side, radians in [0, 2 pi), as the Angle of the unit vector returned.</summary>
        public static Vector3D AngleBetweenVectors(Side side, ref Vector3D from, ref Vector3D to)
        {
            double a = Math.Atan2(to.Y, to.X) - Math.Atan2(from.Y, from.X);
            if (side == Side.Right) a = -a;
            a %= 2 * Math.PI;
            if (a < 0) a += 2 * Math.PI;
            return new Vector3D(Math.Cos(a), Math.Sin(a), 0);
        }
        /// <summary>Angle turning from a to b about the normal, radians in (-pi, pi], counter-clockwise seen from the normal's tip.</summary>
        public static double ThreeDimensionsAngleBetween(Vector3D a, Vector3D b, Vector3D normal)
            => Math.Atan2(DotProduct(normal.Direction, CrossProduct(a, b)), DotProduct(a, b));
        public Vector3D ToVector3D() => this;

        /// <summary>A copy of the vector.</summary>
        public Vector3D Clone() => this;

        /// <summary>The vector from the origin to the point.</summary>
        public Vector3D(Point3D point) { X = point.X; Y = point.Y; Z = point.Z; }
        /// <summary>A copy of a vector.</summary>
        public Vector3D(Vector3D other) { X = other.X; Y = other.Y; Z = other.Z; }

        /// <summary>The vector turned a quarter turn to the left in the plane (same length).</summary>
        public Vector3D GetOrthogonalVector() => new Vector3D(-Y, X, Z);

        /// <summary>The point at the vector's components.</summary>
        public Point3D ToPoint3D() => new Point3D(X, Y, Z);

        /// <summary>The height (vertical) component: Z.</summary>
        public double h { get => Z; set => Z = value; }

        /// <summary>The vector's direction, of length one.</summary>
        public UnitVector3D ToUnitVector3D() => new UnitVector3D(X, Y, Z);
    

        /// <summary>The angle in degrees that turns the first vector onto the second about the normal (positive counter-clockwise seen from the normal's tip).</summary>
        public static double AngleBetweenSigned(Vector3D a, Vector3D b, Vector3D normal)
        {
            Vector3D n = normal.Direction;
            double sin = DotProduct(CrossProduct(a, b), n), cos = DotProduct(a, b);
            return System.Math.Atan2(sin, cos) * 180.0 / System.Math.PI;
        }

        /// <summary>The squared length.</summary>
        public double Length2 => X * X + Y * Y + Z * Z;

        /// <summary>The angle between two vectors, from 0 to pi; NaN where one has no length.</summary>
        public static double IncludedAngle(Vector3D a, Vector3D b)
        {
            double la = a.Length, lb = b.Length;
            if (!(la > 0) || !(lb > 0)) return double.NaN;
            double cos = (a.X * b.X + a.Y * b.Y + a.Z * b.Z) / (la * lb);
            return System.Math.Acos(System.Math.Max(-1.0, System.Math.Min(1.0, cos)));
        }

        /// <summary>The components under their lower-case names.</summary>
        public double x => X;
        public double y => Y;

        /// <summary>Turns the vector round.</summary>
        public void Negate()
        {
            X = -X;
            Y = -Y;
            Z = -Z;
        }
}
}
