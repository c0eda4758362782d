namespace ExportLayout
{
    /// <summary>
    /// Represents a line segment as an equation of a line
    /// </summary>
    public class EdgeLine
    {
        /// <summary>
        /// Gets the A coefficient in the equation of the line
        /// </summary>
        public double A { get; private set; }

        /// <summary>
        /// Gets the B coefficient in the equation of the line
        /// </summary>
        public double B { get; private set; }

        /// <summary>
        /// Gets the C coefficient in the equation of the line
        /// </summary>
        public double C { get; private set; }

        /// <summary>
        /// Instantiates an object of EdgeLine
        /// </summary>
        /// <param name="p0">A coordinates point of the edge</param>
        /// <param name="p1">Another coordinates point of the edge</param>
        public EdgeLine(PointD p0, PointD p1)
        {
            // The line through p0 with direction (x, y) is written as A*X + B*Y + C = 0. C is
            // chosen so p0 satisfies it. Example: p0 = (0,0) and p1 = (2,1) give A = 1, B = -2, C
            // = 0, and (4,2) gives 4 - 4 + 0 = 0.
            var x = p1.X - p0.X;
            var y = p1.Y - p0.Y;

            A = y;
            B = -x;
            C = x * p0.Y - y * p0.X;
        }

        /// <summary>
        /// Gets intersection between this line and the one specified
        /// </summary>
        /// <param name="another">The other line</param>
        /// <returns>Intersection point</returns>
        public PointD GetIntersection(EdgeLine another)
        {
            // d is the determinant of the two equations. When it is within tolerance of zero the
            // lines are parallel or identical and there is no single point to return. Otherwise
            // Cramer's rule gives the point.
            var d = A * another.B - another.A * B;

            if (d.IsEqualTo(0)) return null;

            var x = (B * another.C - another.B * C) / d;
            var y = (another.A * C - A * another.C) / d;
            return new PointD(x, y);
        }
    }
}
