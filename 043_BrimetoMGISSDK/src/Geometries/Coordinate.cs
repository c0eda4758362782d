namespace Brimeto.MGISSDK.Geometries
{
    /// <summary>
    /// A two or three dimensional coordinate. A coordinate without a Z component holds NaN as its
    /// Z value; the first X or Y set on a default coordinate makes it two dimensional.
    /// </summary>
    public struct Coordinate
    {
        private double _x;
        private double _y;
        private double _z;
        private bool _initialized;

        public Coordinate(double x, double y)
        {
            _x = x;
            _y = y;
            _z = double.NaN;
            _initialized = true;
        }

        public Coordinate(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
            _initialized = true;
        }

        public double X
        {
            get { return _x; }
            set
            {
                if (!_initialized)
                    _z = double.NaN;
                _initialized = true;
                _x = value;
            }
        }

        public double Y
        {
            get { return _y; }
            set
            {
                if (!_initialized)
                    _z = double.NaN;
                _initialized = true;
                _y = value;
            }
        }

        public double Z
        {
            get { return _z; }
            set { _z = value; _initialized = true; }
        }

        public bool HasZ
        {
            get { return !double.IsNaN(_z); }
        }

        /// <summary>
        /// A coordinate with no valid values.
        /// </summary>
        public static readonly Coordinate Null = new Coordinate(double.NaN, double.NaN, double.NaN);

        /// <summary>
        /// Compares two coordinates, treating NaN values as equal.
        /// </summary>
        public static bool operator ==(Coordinate left, Coordinate right)
        {
            return Same(left._x, right._x) && Same(left._y, right._y) && Same(left._z, right._z);
        }

        public static bool operator !=(Coordinate left, Coordinate right)
        {
            return !(left == right);
        }

        private static bool Same(double a, double b)
        {
            return a == b || (double.IsNaN(a) && double.IsNaN(b));
        }

        public override bool Equals(object obj)
        {
            return obj is Coordinate && this == (Coordinate)obj;
        }

        public override int GetHashCode()
        {
            return _x.GetHashCode() ^ (_y.GetHashCode() << 1) ^ (_z.GetHashCode() << 2);
        }
    }
}
