using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Brimeto.Rw.Core.VectorMath {
    /// <summary>
    /// A position in the plane. Points also add, subtract and scale component-wise.
    /// </summary>
    [DataContract( Name = "Point2D", Namespace = "urn:Brimeto.Rw.Core" )]
    public struct Point2D : IEquatable<Point2D> {
        /// <summary>
        /// Equality uses double.Equals, so Undefined == Undefined is true. A raw NaN comparison
        /// would give false.
        /// </summary>
        public static readonly Point2D Undefined = new Point2D( double.NaN, double.NaN );
        /// <summary>
        /// IsRequired makes data-contract deserialization fail when X or Y is missing. Order and
        /// Name fix the serialized form, whatever the field is called.
        /// </summary>
        [DataMember( Order = 0, IsRequired = true, Name = "X" )]
        public readonly double X;
        [DataMember( Order = 1, IsRequired = true, Name = "Y" )]
        public readonly double Y;
        public Point2D( double x, double y ) {
            X = x;
            Y = y;
        }
        /// <summary>
        /// One NaN coordinate is enough to make the point undefined.
        /// </summary>
        public bool IsUndefined {
            get { return double.IsNaN( X ) || double.IsNaN( Y ); }
        }
        public double[] ToArray() {
            return new double[] { X, Y };
        }
        public double Distance( Point2D other ) {
            return Distance( this, other );
        }
        public double SquaredDistance( Point2D other ) {
            return SquaredDistance( this, other );
        }
        public static double SquaredDistance( Point2D a, Point2D b ) {
            double dx = a.X - b.X;
            double dy = a.Y - b.Y;
            return ( dx * dx ) + ( dy * dy );
        }
        public static double Distance( Point2D a, Point2D b ) {
            return Math.Sqrt( SquaredDistance( a, b ) );
        }
        public override bool Equals( object obj ) {
            return obj is Point2D && Equals( (Point2D)obj );
        }
        public bool Equals( Point2D other ) {
            return this == other;
        }
        public override int GetHashCode() {
            // This mixes X and Y with the constants 391 and 23, so swapped coordinates such as (1,
            // 2) and (2, 1) usually hash differently.
            return ( ( 391 + X.GetHashCode() ) * 23 ) + Y.GetHashCode();
        }
        public override string ToString() {
            if ( IsUndefined ) {
                return "{undefined}";
            }
            // Up to eight decimals are shown, with trailing zeros dropped. The doubled braces are
            // literal. Example: (1.5, 2) prints "{1.5, 2}".
            return string.Format( CultureInfo.InvariantCulture, "{{{0:0.########}, {1:0.########}}}", X, Y );
        }
        public static bool operator ==( Point2D a, Point2D b ) {
            return a.X.Equals( b.X ) && a.Y.Equals( b.Y );
        }
        public static bool operator !=( Point2D a, Point2D b ) {
            return !( a == b );
        }
        /// <summary>
        /// Point minus point gives a Point, not a Vector2D.
        /// </summary>
        public static Point2D operator -( Point2D a, Point2D b ) {
            return new Point2D( a.X - b.X, a.Y - b.Y );
        }
        public static Point2D operator +( Point2D point, Vector2D vector ) {
            return new Point2D( point.X + vector.X, point.Y + vector.Y );
        }
        /// <summary>
        /// Sum and scaling of points serve weighted means such as 0.5 * a + 0.5 * b.
        /// </summary>
        public static Point2D operator +( Point2D a, Point2D b ) {
            return new Point2D( a.X + b.X, a.Y + b.Y );
        }
        public static Point2D operator *( double scalar, Point2D point ) {
            return new Point2D( point.X * scalar, point.Y * scalar );
        }
        public static Point2D operator *( Point2D point, double scalar ) {
            return new Point2D( point.X * scalar, point.Y * scalar );
        }
        public static Point2D operator -( Point2D point, Vector2D vector ) {
            return new Point2D( point.X - vector.X, point.Y - vector.Y );
        }
    }
}
