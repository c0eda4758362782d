/*
 * Wraps a Point3D and exposes its coordinates as read-only pass-through properties.
 */
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// Temporary point creator
    /// </summary>
    class Point
    {
        /// <summary>
        /// Position is set only in the constructors, so a Point never changes which Point3D it
        /// holds.
        /// </summary>
        public Point3D Position { get; }
        public double X => this.Position.X;
        public double Y => this.Position.Y;
        public double Z => this.Position.Z;

        public Point(Point3D a)
        {
            Position = a;
        }

        public Point(double a, double b, double c)
        {
            Position = new Point3D(a, b, c);
        }
    }
}
