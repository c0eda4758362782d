/*
 * Immutable two-component double vector for geometry. It can be built from coordinates, a
 * two-element array, a byte buffer or the offset between two Point2D values. It answers length,
 * distance, dot product, angle, arc-membership and compass-direction queries. Most instance
 * methods forward to the static overload of the same name, so the arithmetic is written once. The
 * byte constructors and ToBytes agree with the explicit layout on X at bytes 0–7 and Y at bytes
 * 8–15. Normalize, ScaleToLength and DotProductNormalized throw DivideByZeroException for zero or
 * NaN lengths instead of producing NaN components.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Brimeto.Rw.Core.VectorMath {
    /// <summary>
    /// Explicit offsets pin the two doubles to a fixed 16-byte layout, which is the size
    /// SizeInBytes reports.
    /// </summary>
    [StructLayout( LayoutKind.Explicit )]
    [DataContract( Name = "Vector2D", Namespace = "urn:Brimeto.Rw.Core" )]
    public struct Vector2D : IEquatable<Vector2D> {
        /// <summary>
        /// A vector that always points on the X axis
        /// </summary>
        public static readonly Vector2D XAxis = new Vector2D( 1, 0 );
        public static readonly Vector2D YAxis = new Vector2D( 0, 1 );
        /// <summary>
        /// Both components are NaN, and IsUndefined and ToString check for that. Because == uses
        /// double.Equals, two Undefined vectors compare equal.
        /// </summary>
        public static readonly Vector2D Undefined = new Vector2D( double.NaN, double.NaN );
        public static readonly Vector2D Zero = new Vector2D( 0, 0 );
        /// <summary>
        /// Values count octants counter-clockwise from West at 0, matching the angle offset used in
        /// GetDirection; with Y pointing up, North is 6. GetDirection never yields Undefined.
        /// </summary>
        public enum VectorDirection : int {
            Undefined = -1,
            North = 6,
            NorthWest = 7,
            West = 0,
            SouthWest = 1,
            South = 2,
            SouthEast = 3,
            East = 4,
            NorthEast = 5
        }
        public const int SizeInBytes = 16;
        [FieldOffset( 0 )]
        [DataMember( Order = 0, IsRequired = true, Name = "X" )]
        public readonly double X;
        [FieldOffset( 8 )]
        [DataMember( Order = 1, IsRequired = true, Name = "Y" )]
        public readonly double Y;
        public Vector2D( double x, double y ) {
            X = x;
            Y = y;
        }
        /// <summary>
        /// Needs exactly two elements, X then Y. Any other length throws ArgumentException, and a
        /// null array fails at the Length check.
        /// </summary>
        public Vector2D( double[] array ) {
            if ( array.Length != 2 ) {
                throw new ArgumentException( "array.Length == " + array.Length );
            }
            this.X = array[ 0 ];
            this.Y = array[ 1 ];
        }
        /// <summary>
        /// Points from a to b, that is b minus a; a=(1,1) and b=(4,5) give (3,4).
        /// </summary>
        public Vector2D( Point2D a, Point2D b ) {
            X = b.X - a.X;
            Y = b.Y - a.Y;
        }
        public Vector2D( byte[] buffer )
            : this( buffer, 0 ) {
        }
        /// <summary>
        /// Reads two doubles in the machine's byte order through BitConverter, the inverse of
        /// ToBytes. The buffer needs 16 bytes starting at offset.
        /// </summary>
        public Vector2D( byte[] buffer, int offset ) {
            X = BitConverter.ToDouble( buffer, offset );
            Y = BitConverter.ToDouble( buffer, offset + 8 );
        }
        /// <summary>
        /// True when either component is NaN, not only for the Undefined value.
        /// </summary>
        public bool IsUndefined {
            get {
                return ( Double.IsNaN( X ) || Double.IsNaN( Y ) );
            }
        }
        public double[] ToArray() {
            return new double[] { X, Y };
        }
        public byte[] ToBytes() {
            byte[] buffer = new byte[ SizeInBytes ];
            ToBytes( buffer, 0 );
            return buffer;
        }
        /// <summary>
        /// Writes X then Y, 8 bytes each, from offset onward. The buffer must hold 16 bytes from
        /// there or Array.Copy throws.
        /// </summary>
        public void ToBytes( byte[] buffer, int offset ) {
            Array.Copy( BitConverter.GetBytes( this.X ), 0, buffer, offset, 8 );
            Array.Copy( BitConverter.GetBytes( this.Y ), 0, buffer, offset + 8, 8 );
        }
        public double SquaredLength() {
            return ( this.X * this.X ) + ( this.Y * this.Y );
        }
        public double Length() {
            return Math.Sqrt( SquaredLength() );
        }
        public double SquaredDistance( Vector2D other ) {
            return SquaredDistance( this, other );
        }
        public double Distance( Vector2D other ) {
            return Math.Sqrt( SquaredDistance( this, other ) );
        }
        public double DotProduct( Vector2D other ) {
            return DotProduct( this, other );
        }
        public double DotProductNormalized( Vector2D other ) {
            return DotProductNormalized( this, other );
        }
        public double InnerAngle( Vector2D other ) {
            return InnerAngle( this, other );
        }
        public double SignedAngle( Vector2D other ) {
            return SignedAngle( this, other );
        }
        /// <summary>
        /// Determines if a vector is within an arc defined by the range from a to b
        /// </summary>
        /// <param name="a">One part of the arc range (arc between this and b)</param>
        /// <param name="b">Other part of the arc range (arc between this and a)</param>
        public bool IsBetween( Vector2D a, Vector2D b ) {
            double squaredLength = this.SquaredLength();
            if ( squaredLength <= 0 ) {
                return false; //this means that condition for isBetween will always fail, thus saving one calculate)
            }
            // crossA and crossB carry the negated signs of a×this and a×b. Their product is
            // non-negative when this lies on the same side of the line through a as b does.
            double crossA = ( ( a.Y * this.X ) - ( a.X * this.Y ) );
            double crossB = ( ( a.Y * b.X ) - ( a.X * b.Y ) );
            // Collinear a and b define no single arc, so the vector counts only when its direction
            // matches a exactly. A zero-length a or b gives false.
            if ( crossB.Equals( 0 ) ) {
                if ( a.SquaredLength() > 0 && b.SquaredLength() > 0 ) {
                    return this.DotProductNormalized( a ).Equals( 1 );
                } else {
                    return false;
                }
            }
            if ( ( crossA * crossB ) < 0 ) {
                return false;
            }
            // The same side test, mirrored about b. Boundaries count, so a vector equal to a or b
            // returns true. Example: a=XAxis, b=YAxis, this=(1,1) gives products 1 and 1, so true;
            // this=(-1,-1) makes crossA*crossB equal -1, so false.
            double crossC = ( ( b.Y * this.X ) - ( b.X * this.Y ) );
            double crossD = ( ( b.Y * a.X ) - ( b.X * a.Y ) );
            return ( ( crossC * crossD ) >= 0 );
        }
        /// <summary>
        /// Turns the vector -90° in a Y-up frame, so XAxis becomes (0,-1); the counter-clockwise
        /// version gives (0,1).
        /// </summary>
        public Vector2D PerpendicularClockwise() {
            return new Vector2D( this.Y, -this.X );
        }
        public Vector2D PerpendicularCounterClockwise() {
            return new Vector2D( -this.Y, this.X );
        }
        public Vector2D Normalize() {
            return Normalize( this );
        }
        public Vector2D ScaleToLength( double targetLength ) {
            return ScaleToLength( this, targetLength );
        }
        public override bool Equals( object obj ) {
            return ( obj != null && obj is Vector2D ) && this.Equals( (Vector2D)obj );
        }
        public bool Equals( Vector2D other ) {
            return this == other;
        }
        public override int GetHashCode() {
            // Mixes both component hashes. Int overflow wraps in the default unchecked context.
            return ( ( ( 391 + X.GetHashCode() ) * 23 ) + Y.GetHashCode() );
        }
        public override string ToString() {
            if ( IsUndefined ) {
                return ( "{undefined}" );
            } else {
                // Invariant culture keeps '.' as the decimal separator. The '#' digits print up to
                // eight decimals and drop trailing zeros, so (1.5, 2) prints as {1.5, 2}.
                return ( string.Format( CultureInfo.InvariantCulture, "{{{0:0.########}, {1:0.########}}}", this.X, this.Y ) );
            }
        }
        public string ToString( int decimalPlaces ) {
            if ( IsUndefined ) {
                return ( "{undefined}" );
            } else {
                // The braces are doubled so the first Format builds a second format string.
                // Example: with decimalPlaces 2 it builds "{{{0:0.00}, {1:0.00}}}". One zero is
                // placed after "0." per decimal place, so it sets the decimal count.
                string str = string.Format( "{{{{{{0:0.{0}}}, {{1:0.{0}}}}}}}", new string( '0', decimalPlaces ) );
                return ( string.Format( CultureInfo.InvariantCulture, str, this.X, this.Y ) );
            }
        }
        public static double SquaredDistance( Vector2D vector1, Vector2D vector2 ) {
            return ( ( vector1.X - vector2.X ) * ( vector1.X - vector2.X ) ) + ( ( vector1.Y - vector2.Y ) * ( vector1.Y - vector2.Y ) );
        }
        public static double Distance( Vector2D vector1, Vector2D vector2 ) {
            return Math.Sqrt( SquaredDistance( vector1, vector2 ) );
        }
        public static double DotProduct( Vector2D vector1, Vector2D vector2 ) {
            return ( ( vector1.X * vector2.X ) + ( vector1.Y * vector2.Y ) );
        }
        /// <summary>
        /// Returns the cosine of the angle between the vectors, using one square root of the
        /// product of squared lengths. For (3,4) and (4,3): 24 / sqrt(25*25) = 0.96. Zero or NaN
        /// lengths fail the &gt; 0 test and throw.
        /// </summary>
        public static double DotProductNormalized( Vector2D vector1, Vector2D vector2 ) {
            double squaredLength1 = vector1.SquaredLength();
            double squaredLength2 = vector2.SquaredLength();
            if ( ( squaredLength1 > 0 ) && ( squaredLength2 > 0 ) ) {
                return DotProduct( vector1, vector2 ) / Math.Sqrt( squaredLength1 * squaredLength2 );
            } else {
                throw new DivideByZeroException();
            }
        }
        /// <summary>
        /// Unsigned angle in radians, from 0 to π.
        /// </summary>
        public static double InnerAngle( Vector2D vector1, Vector2D vector2 ) {
            return Math.Abs( SignedAngle( vector1, vector2 ) );
        }
        /// <summary>
        /// atan2 of the cross and dot products gives the angle in radians from vector1 to vector2,
        /// between -π and π and positive counter-clockwise. XAxis to YAxis is π/2, the reverse
        /// -π/2. Zero vectors give 0 rather than throwing.
        /// </summary>
        public static double SignedAngle( Vector2D vector1, Vector2D vector2 ) {
            double determinant = ( vector1.X * vector2.Y ) - ( vector2.X * vector1.Y );
            double dotProduct = ( vector1.X * vector2.X ) + ( vector1.Y * vector2.Y );
            return Math.Atan2( determinant, dotProduct );
        }
        public static Vector2D Normalize( Vector2D vector ) {
            double squaredLength = vector.SquaredLength();
            // Exact unit length returns the input unchanged and skips the square root.
            if ( squaredLength.Equals( 1 ) ) {
                return ( vector );
            }
            // NaN lengths also fail this test and reach the throw. Example: (3,4) has squared
            // length 25; dividing by 5 gives (0.6, 0.8).
            if ( squaredLength > 0 ) {
                return vector / Math.Sqrt( squaredLength );
            }
            throw new DivideByZeroException( "Attempted to normalize a zero sized vector" );
        }
        /// <summary>
        /// Multiplies by targetLength over the current length: (3,4) to length 10 scales by 2,
        /// giving (6,8). A negative target also reverses the direction.
        /// </summary>
        public Vector2D ScaleToLength( Vector2D vector, double targetLength ) {
            double squaredLength = vector.SquaredLength();
            if ( squaredLength > 0 ) {
                return vector * ( targetLength / Math.Sqrt( squaredLength ) );
            } else {
                throw new DivideByZeroException();
            }
        }
        public static VectorDirection GetDirection( Point2D a, Point2D b ) {
            int direction = 0;
            // atan2 lies in -π..π. Adding π shifts it to 0..2π, and dividing by π/4 gives 0..8.
            // Convert.ToInt32 rounds to the nearest octant, with ties going to even, and % 8 folds
            // 8 back to 0. Example: b directly east of a gives atan2 0, then π, then 4, which is
            // East. Directly west gives 2π, then 8, then 0, which is West. Coincident points come
            // out as East.
            direction = Convert.ToInt32( ( Math.Atan2( ( b.Y - a.Y ), ( b.X - a.X ) ) + Math.PI ) / ( Math.PI / 4 ) ) % 8;
            return ( (VectorDirection)direction );
        }
        public static Vector2D operator -( Vector2D vector ) {
            return new Vector2D( -vector.X, -vector.Y );
        }
        public static Vector2D operator +( Vector2D vector ) {
            return vector;
        }
        /// <summary>
        /// double.Equals treats NaN as equal to NaN. Comparison is exact per component, with no
        /// tolerance.
        /// </summary>
        public static bool operator ==( Vector2D vector1, Vector2D vector2 ) {
            return vector1.X.Equals( vector2.X ) && vector1.Y.Equals( vector2.Y );
        }
        public static bool operator !=( Vector2D vector1, Vector2D vector2 ) {
            return !( vector1.X.Equals( vector2.X ) && vector1.Y.Equals( vector2.Y ) );
        }
        public static Vector2D operator +( Vector2D vector1, Vector2D vector2 ) {
            return new Vector2D( vector1.X + vector2.X, vector1.Y + vector2.Y );
        }
        public static Vector2D operator -( Vector2D vector1, Vector2D vector2 ) {
            return new Vector2D( vector1.X - vector2.X, vector1.Y - vector2.Y );
        }
        public static Vector2D operator *( Vector2D vector, double scalar ) {
            return new Vector2D( vector.X * scalar, vector.Y * scalar );
        }
        public static Vector2D operator *( double scalar, Vector2D vector ) {
            return new Vector2D( vector.X * scalar, vector.Y * scalar );
        }
        /// <summary>
        /// A zero scalar follows IEEE rules and yields infinities or NaN rather than throwing.
        /// </summary>
        public static Vector2D operator /( Vector2D vector, double scalar ) {
            return new Vector2D( vector.X / scalar, vector.Y / scalar );
        }
        public static explicit operator Vector2D( Point2D point ) {
            return new Vector2D( point.X, point.Y );
        }
    }
}
