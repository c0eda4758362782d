using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Brimeto.Rw.Core.VectorMath {
    /// <summary>
    /// A direction and length in 3D, the counterpart of Vector2D.
    /// </summary>
    [DataContract( Name = "Vector3D", Namespace = "urn:Brimeto.Rw.Core" )]
    public struct Vector3D : IEquatable<Vector3D> {
        /// <summary>
        /// These are unit vectors along the axes. They form a right-handed set, so XAxis × YAxis =
        /// ZAxis.
        /// </summary>
        public static readonly Vector3D XAxis = new Vector3D( 1, 0, 0 );
        public static readonly Vector3D YAxis = new Vector3D( 0, 1, 0 );
        public static readonly Vector3D ZAxis = new Vector3D( 0, 0, 1 );
        public static readonly Vector3D Zero = new Vector3D( 0, 0, 0 );
        /// <summary>
        /// Equality uses double.Equals, so Undefined equals itself.
        /// </summary>
        public static readonly Vector3D Undefined = new Vector3D( double.NaN, double.NaN, double.NaN );
        [DataMember( Order = 0, IsRequired = true, Name = "X" )]
        public readonly double X;
        [DataMember( Order = 1, IsRequired = true, Name = "Y" )]
        public readonly double Y;
        [DataMember( Order = 2, IsRequired = true, Name = "Z" )]
        public readonly double Z;
        public Vector3D( double x, double y, double z ) {
            X = x;
            Y = y;
            Z = z;
        }
        /// <summary>
        /// Builds the displacement from a to b, so the vector points towards b.
        /// </summary>
        public Vector3D( Point3D a, Point3D b ) {
            // This is b minus a, so a + vector lands on b.
            X = b.X - a.X;
            Y = b.Y - a.Y;
            Z = b.Z - a.Z;
        }
        /// <summary>
        /// Only arrays of exactly three elements are accepted, ordered X, Y, Z.
        /// </summary>
        public Vector3D( double[] array ) {
            // Any other length is rejected instead of padded or truncated.
            if ( array.Length != 3 ) {
                throw new ArgumentException( "array.Length == " + array.Length );
            }
            X = array[ 0 ];
            Y = array[ 1 ];
            Z = array[ 2 ];
        }
        public bool IsUndefined {
            get { return double.IsNaN( X ) || double.IsNaN( Y ) || double.IsNaN( Z ); }
        }
        public double[] ToArray() {
            return new double[] { X, Y, Z };
        }
        /// <summary>
        /// Counter-clockwise rotation by angle (radians) about axis, the same rotation as
        /// Matrix3D.Rotate.
        /// </summary>
        public Vector3D RotateAbout( Vector3D axis, double angle ) {
            // A new rotation matrix is built on every call. Rotating many vectors about one axis
            // repeats that work.
            return Matrix3D.Rotate( axis, angle ) * this;
        }
        /// <summary>
        /// Direction in the XY plane in radians, measured clockwise from the Y axis. Example:
        /// (1,0,z) gives π/2.
        /// </summary>
        public double HorizontalAngle() {
            // The arguments are swapped, (X, Y), so 0 points along +Y and angles grow clockwise.
            // (0,1) gives 0, (1,0) gives π/2, (0,-1) gives π, and (-1,0) gives -π/2. Z is ignored.
            return Math.Atan2( X, Y );
        }
        /// <summary>
        /// Elevation above the XY plane in radians, -π/2..π/2.
        /// </summary>
        public double VerticalAngle() {
            // The second argument is never negative, so the result stays in -π/2..π/2. The zero
            // vector gives 0.
            return Math.Atan2( Z, Math.Sqrt( ( X * X ) + ( Y * Y ) ) );
        }
        public double SquaredLength() {
            return ( X * X ) + ( Y * Y ) + ( Z * Z );
        }
        public double Length() {
            return Math.Sqrt( SquaredLength() );
        }
        public double DotProduct( Vector3D other ) {
            return DotProduct( this, other );
        }
        /// <summary>
        /// The unsigned angle to other in radians, 0..π.
        /// </summary>
        public double Angle( Vector3D other ) {
            return Angle( this, other );
        }
        public Vector3D CrossProduct( Vector3D other ) {
            return CrossProduct( this, other );
        }
        public Vector3D Normalize() {
            return Normalize( this );
        }
        public Vector3D ScaleToLength( double targetLength ) {
            double squaredLength = SquaredLength();
            // The zero vector throws here, because double division would quietly give NaN instead.
            // NaN components also fail this test and throw.
            if ( squaredLength > 0 ) {
                return this * ( targetLength / Math.Sqrt( squaredLength ) );
            }
            throw new DivideByZeroException();
        }
        public static double DotProduct( Vector3D vector1, Vector3D vector2 ) {
            return ( vector1.X * vector2.X ) + ( vector1.Y * vector2.Y ) + ( vector1.Z * vector2.Z );
        }
        public static double DotProductNormalized( Vector3D vector1, Vector3D vector2 ) {
            double squaredLength1 = vector1.SquaredLength();
            double squaredLength2 = vector2.SquaredLength();
            // Both vectors must be non-zero. The result is the cosine of the angle between them.
            if ( ( squaredLength1 > 0 ) && ( squaredLength2 > 0 ) ) {
                return DotProduct( vector1, vector2 ) / Math.Sqrt( squaredLength1 * squaredLength2 );
            }
            throw new DivideByZeroException();
        }
        public static Vector3D CrossProduct( Vector3D a, Vector3D b ) {
            // This is right-handed: XAxis × YAxis = ZAxis, and swapping the arguments negates the
            // result.
            return new Vector3D( ( a.Y * b.Z ) - ( a.Z * b.Y ), ( a.Z * b.X ) - ( a.X * b.Z ), ( a.X * b.Y ) - ( a.Y * b.X ) );
        }
        /// <summary>
        /// The unsigned angle between the two vectors in radians, 0..π.
        /// </summary>
        public static double Angle( Vector3D vector1, Vector3D vector2 ) {
            // Atan2 of |a×b| and a·b stays accurate near 0 and π, where an arc cosine of the
            // normalized dot product loses precision. A zero vector gives 0 rather than throwing.
            return Math.Atan2( CrossProduct( vector1, vector2 ).Length(), DotProduct( vector1, vector2 ) );
        }
        public static Vector3D Normalize( Vector3D vector ) {
            double squaredLength = vector.SquaredLength();
            // Vectors of exactly unit squared length come back unchanged, which skips the square
            // root. Lengths that are only nearly 1 are still divided.
            if ( squaredLength.Equals( 1 ) ) {
                return vector;
            }
            // NaN components fail this test and reach the throw below.
            if ( squaredLength > 0 ) {
                return vector / Math.Sqrt( squaredLength );
            }
            throw new DivideByZeroException( "Attempted to normalize a zero sized vector" );
        }
        public override bool Equals( object obj ) {
            return obj is Vector3D && Equals( (Vector3D)obj );
        }
        public bool Equals( Vector3D other ) {
            return this == other;
        }
        public override int GetHashCode() {
            return ( ( ( ( 391 + X.GetHashCode() ) * 23 ) + Y.GetHashCode() ) * 23 ) + Z.GetHashCode();
        }
        public override string ToString() {
            if ( IsUndefined ) {
                return "{undefined}";
            }
            return string.Format( CultureInfo.InvariantCulture, "{{{0:0.########}, {1:0.########}, {2:0.########}}}", X, Y, Z );
        }
        public static Vector3D operator -( Vector3D vector ) {
            return new Vector3D( -vector.X, -vector.Y, -vector.Z );
        }
        public static Vector3D operator +( Vector3D vector ) {
            return vector;
        }
        /// <summary>
        /// double.Equals is used, so NaN components compare equal and Undefined == Undefined is
        /// true.
        /// </summary>
        public static bool operator ==( Vector3D vector1, Vector3D vector2 ) {
            return vector1.X.Equals( vector2.X ) && vector1.Y.Equals( vector2.Y ) && vector1.Z.Equals( vector2.Z );
        }
        public static bool operator !=( Vector3D vector1, Vector3D vector2 ) {
            return !( vector1 == vector2 );
        }
        public static Vector3D operator +( Vector3D vector1, Vector3D vector2 ) {
            return new Vector3D( vector1.X + vector2.X, vector1.Y + vector2.Y, vector1.Z + vector2.Z );
        }
        public static Vector3D operator -( Vector3D vector1, Vector3D vector2 ) {
            return new Vector3D( vector1.X - vector2.X, vector1.Y - vector2.Y, vector1.Z - vector2.Z );
        }
        public static Vector3D operator *( Vector3D vector, double scalar ) {
            return new Vector3D( vector.X * scalar, vector.Y * scalar, vector.Z * scalar );
        }
        public static Vector3D operator *( double scalar, Vector3D vector ) {
            return vector * scalar;
        }
        public static Vector3D operator /( Vector3D vector, double scalar ) {
            // Dividing by 0 gives infinities or NaN. It does not throw.
            return new Vector3D( vector.X / scalar, vector.Y / scalar, vector.Z / scalar );
        }
        public static explicit operator Vector3D( Point3D point ) {
            return new Vector3D( point.X, point.Y, point.Z );
        }
    }
}
