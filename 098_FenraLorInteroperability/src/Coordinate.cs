namespace FenraLor.Interoperability
{
    /// <summary>
    /// A two or three dimensional coordinate. A coordinate without a Z
    /// component stores NaN as its Z value.
    /// </summary>
    public struct Coordinate
    {
        /// <summary>
        /// A Z value of NaN means no Z. _initialized is false only in default(Coordinate),
        /// which is how the setters detect a fresh value.
        /// </summary>
        private double _x;
        private double _y;
        private double _z;
        private bool _initialized;

        /// <summary>
        /// The X value of the coordinate.
        /// </summary>
        public double X
        {
            get { return _x; }
            // The first assignment on a default coordinate turns it 2D before setting X.
            set
            {
                // A default coordinate has no Z component.
                if (!_initialized)
                    _z = double.NaN;
                _initialized = true;
                _x = value;
            }
        }

        /// <summary>
        /// The Y value of the coordinate.
        /// </summary>
        public double Y
        {
            get { return _y; }
            set
            {
                // A default coordinate has no Z component.
                if (!_initialized)
                    _z = double.NaN;
                _initialized = true;
                _y = value;
            }
        }

        /// <summary>
        /// The Z value of the coordinate.
        /// </summary>
        /// <exception cref="DataInteroperabilityException">Thrown if the coordinate has no Z value.</exception>
        public double Z
        {
            get
            {
                // Reading Z throws on a 2D coordinate, so check HasZ first.
                if (double.IsNaN(_z))
                    throw new DataInteroperabilityException("Coordinate does not have a valid Z value");
                return _z;
            }
            set { _z = value; _initialized = true; }
        }

        /// <summary>
        /// Indicates whether the coordinate has a Z component.
        /// </summary>
        public bool HasZ
        {
            get { return !double.IsNaN(_z); }
            set
            {
                if (value)
                {
                    // Switching Z on keeps an existing Z and only fills in 0 when there was none.
                    if (double.IsNaN(_z))
                        _z = 0.0;
                    _initialized = true;
                }
                else
                    _z = double.NaN;
            }
        }

        /// <summary>
        /// Create a three dimensional coordinate.
        /// </summary>
        public Coordinate(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
            _initialized = true;
        }

        /// <summary>
        /// Create a two dimensional coordinate.
        /// </summary>
        public Coordinate(double x, double y)
        {
            _x = x;
            _y = y;
            _z = double.NaN;
            _initialized = true;
        }

        /// <summary>
        /// Compares two coordinates, treating NaN values as equal.
        /// </summary>
        public static bool operator ==(Coordinate left, Coordinate right)
        {
            // NaN equals NaN here, so Coordinate.Null == Coordinate.Null is true. Ordinary doubles
            // still use exact comparison.
            if (left._x == right._x || (double.IsNaN(left._x) && double.IsNaN(right._x)))
            {
                if (left._y == right._y || (double.IsNaN(left._y) && double.IsNaN(right._y)))
                    return left._z == right._z || (double.IsNaN(left._z) && double.IsNaN(right._z));
            }
            return false;
        }

        /// <summary>
        /// Compares two coordinates for inequality.
        /// </summary>
        public static bool operator !=(Coordinate left, Coordinate right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is Coordinate && this == (Coordinate)obj;
        }

        public override int GetHashCode()
        {
            // Uses the struct's default hash. That hash is not guaranteed to follow the NaN-aware
            // equality, so do not rely on it in hashed collections.
            return base.GetHashCode();
        }

        public override string ToString()
        {
            if (HasZ)
                return string.Format("x = {0}, y = {1}, z = {2}", X, Y, Z);
            return string.Format("x = {0}, y = {1}", X, Y);
        }

        /// <summary>
        /// A coordinate with no valid values.
        /// </summary>
        public static Coordinate Null = new Coordinate(double.NaN, double.NaN, double.NaN);
    }
}
