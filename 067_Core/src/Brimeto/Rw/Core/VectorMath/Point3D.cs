using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Brimeto.Rw.Core.VectorMath {
    /// <summary>
    /// A position in 3D. Points also add, subtract and scale component-wise (as for centres of
    /// mass and differences of positions); the Vector3D(a, b) constructor gives the displacement.
    /// </summary>
    [DataContract( Name = "Point3D", Namespace = "urn:Brimeto.Rw.Core" )]
    public struct Point3D : IEquatable<Point3D> {
        /// <summary>
        /// Equality uses double.Equals, so Undefined equals itself. Any NaN coordinate makes
        /// IsUndefined true.
        /// </summary>
        public static readonly Point3D Undefined = new Point3D( double.NaN, double.NaN, double.NaN );
        public static readonly Point3D Origin = new Point3D( 0, 0, 0 );
        /// <summary>
        /// IsRequired makes data-contract deserialization fail when a coordinate is missing. Order
        /// and Name fix the serialized form.
        /// </summary>
        [DataMember( Order = 0, IsRequired = true, Name = "X" )]
        public readonly double X;
        [DataMember( Order = 1, IsRequired = true, Name = "Y" )]
        public readonly double Y;
        [DataMember( Order = 2, IsRequired = true, Name = "Z" )]
        public readonly double Z;
        public Point3D( double x, double y, double z ) {
            X = x;
            Y = y;
            Z = z;
        }
        public bool IsUndefined {
            get { return double.IsNaN( X ) || double.IsNaN( Y ) || double.IsNaN( Z ); }
        }
        public double[] ToArray() {
            return new double[] { X, Y, Z };
        }
        public double Distance( Point3D other ) {
            return Distance( this, other );
        }
        public double SquaredDistance( Point3D other ) {
            return SquaredDistance( this, other );
        }
        /// <summary>
        /// Squared distance in plan (X and Y only).
        /// </summary>
        public double SquaredDistance2D( Point3D other ) {
            // Z is ignored, so points stacked vertically give 0.
            double dx = X - other.X;
            double dy = Y - other.Y;
            return ( dx * dx ) + ( dy * dy );
        }
        /// <summary>
        /// Distance to the line through linePoint along direction (any length but zero).
        /// </summary>
        public double DistanceToLine( Vector3D direction, Point3D linePoint ) {
            // The result is |direction × (this − linePoint)| / |direction|. Example: direction
            // (2,0,0), linePoint at the origin and this at (5,3,0) give cross product (0,0,6), and
            // 6 / 2 = 3. A zero direction gives 0/0, which is NaN; it does not throw.
            return Vector3D.CrossProduct( direction, new Vector3D( linePoint, this ) ).Length() / direction.Length();
        }
        /// <summary>
        /// Distance in plan (X and Y only).
        /// </summary>
        public static double Distance2D( Point3D a, Point3D b ) {
            return Math.Sqrt( a.SquaredDistance2D( b ) );
        }
        public static double SquaredDistance( Point3D a, Point3D b ) {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            double dz = a.Z - b.Z;
            return ( dx * dx ) + ( dy * dy ) + ( dz * dz );
        }
        public static double Distance( Point3D a, Point3D b ) {
            return Math.Sqrt( SquaredDistance( a, b ) );
        }
        /// <summary>
        /// The point at fraction t of the way from a to b (t = 0 gives a, t = 1 gives b).
        /// </summary>
        public static Point3D Lerp( Point3D a, Point3D b, double t ) {
            // t outside 0..1 extrapolates past a or b. Example: a = (0,0,0), b = (10,0,4), t =
            // 0.25 gives (2.5, 0, 1).
            return new Point3D( a.X + ( ( b.X - a.X ) * t ), a.Y + ( ( b.Y - a.Y ) * t ), a.Z + ( ( b.Z - a.Z ) * t ) );
        }
        public override bool Equals( object obj ) {
            return obj is Point3D && Equals( (Point3D)obj );
        }
        public bool Equals( Point3D other ) {
            return this == other;
        }
        public override int GetHashCode() {
            // Each coordinate is folded in with factor 23, so permuted coordinates usually hash
            // differently.
            return ( ( ( ( 391 + X.GetHashCode() ) * 23 ) + Y.GetHashCode() ) * 23 ) + Z.GetHashCode();
        }
        public override string ToString() {
            if ( IsUndefined ) {
                return "{undefined}";
            }
            // Up to eight decimals are shown, with trailing zeros dropped. The doubled braces are
            // literal.
            return string.Format( CultureInfo.InvariantCulture, "{{{0:0.########}, {1:0.########}, {2:0.########}}}", X, Y, Z );
        }
        public static bool operator ==( Point3D a, Point3D b ) {
            return a.X.Equals( b.X ) && a.Y.Equals( b.Y ) && a.Z.Equals( b.Z );
        }
        public static bool operator !=( Point3D a, Point3D b ) {
            return !( a == b );
        }
        /// <summary>
        /// Point minus point gives a Point. Use the Vector3D(a, b) constructor when a vector is
        /// needed.
        /// </summary>
        public static Point3D operator -( Point3D a, Point3D b ) {
            return new Point3D( a.X - b.X, a.Y - b.Y, a.Z - b.Z );
        }
        public static Point3D operator +( Point3D a, Point3D b ) {
            return new Point3D( a.X + b.X, a.Y + b.Y, a.Z + b.Z );
        }
        public static Point3D operator *( Point3D point, double scalar ) {
            return new Point3D( point.X * scalar, point.Y * scalar, point.Z * scalar );
        }
        public static Point3D operator *( double scalar, Point3D point ) {
            return point * scalar;
        }
        /// <summary>
        /// Dividing by 0 gives infinities or NaN. It does not throw.
        /// </summary>
        public static Point3D operator /( Point3D point, double scalar ) {
            return new Point3D( point.X / scalar, point.Y / scalar, point.Z / scalar );
        }
        public static Point3D operator +( Point3D point, Vector3D vector ) {
            return new Point3D( point.X + vector.X, point.Y + vector.Y, point.Z + vector.Z );
        }
        public static Point3D operator -( Point3D point, Vector3D vector ) {
            return new Point3D( point.X - vector.X, point.Y - vector.Y, point.Z - vector.Z );
        }
        /// <summary>
        /// This is explicit because it reinterprets a displacement as a position from the origin.
        /// </summary>
        public static explicit operator Point3D( Vector3D vector ) {
            return new Point3D( vector.X, vector.Y, vector.Z );
        }
    }
}
