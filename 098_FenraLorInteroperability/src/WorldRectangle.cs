namespace FenraLor.Interoperability
{
    /// <summary>
    /// An axis-aligned extent in X and Y; unset until its first point.
    /// </summary>
    public class WorldRectangle
    {
        /// <summary>
        /// While unset, the four bounds stay zero and every query checks _set first, so MinX to
        /// MaxY read zero until IsSet is true.
        /// </summary>
        private bool _set;
        private double _minX;
        private double _minY;
        private double _maxX;
        private double _maxY;

        public WorldRectangle()
        {
        }

        public WorldRectangle(double xMin, double yMin, double xMax, double yMax)
        {
            _minX = xMin;
            _minY = yMin;
            _maxX = xMax;
            _maxY = yMax;
            _set = true;
        }

        public bool IsSet => _set;

        public double MinX => _minX;

        public double MinY => _minY;

        public double MaxX => _maxX;

        public double MaxY => _maxY;

        public void AddPoint(double x, double y)
        {
            // The first point sets both corners, so a new extent is never stretched toward the
            // zero defaults.
            if (!_set)
            {
                _minX = _maxX = x;
                _minY = _maxY = y;
                _set = true;
                return;
            }
            if (x < _minX) _minX = x;
            if (x > _maxX) _maxX = x;
            if (y < _minY) _minY = y;
            if (y > _maxY) _maxY = y;
        }

        public void AddPoint(Coordinate coordinate)
        {
            AddPoint(coordinate.X, coordinate.Y);
        }

        /// <summary>
        /// Grows this extent to cover another; an unset one adds nothing.
        /// </summary>
        public void Union(WorldRectangle other)
        {
            if (other == null || !other._set)
            {
                return;
            }
            // Both corners bound everything the other extent holds, so adding them is enough. For
            // example, (0,0)-(2,2) joined with (5,1)-(6,3) gives (0,0)-(6,3).
            AddPoint(other._minX, other._minY);
            AddPoint(other._maxX, other._maxY);
        }

        /// <summary>
        /// Edges touching count; an unset extent intersects nothing.
        /// </summary>
        public bool IntersectsWith(WorldRectangle other)
        {
            return _set && other != null && other._set &&
                   _minX <= other._maxX && other._minX <= _maxX &&
                   _minY <= other._maxY && other._minY <= _maxY;
        }

        public bool Contains(double x, double y)
        {
            // Points on an edge are inside.
            return _set && x >= _minX && x <= _maxX && y >= _minY && y <= _maxY;
        }
    }
}
