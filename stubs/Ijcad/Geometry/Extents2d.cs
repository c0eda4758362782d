// Stand-in for the CAD system's Itjp.Ijcad.Geometry.Extents2d: a 2-D box given by its corners.
namespace Itjp.Ijcad.Geometry
{
    public struct Extents2d
    {
        public Extents2d(Point2d min, Point2d max) { MinPoint = min; MaxPoint = max; }
        public Extents2d(double minX, double minY, double maxX, double maxY) : this(new Point2d(minX, minY), new Point2d(maxX, maxY)) { }

        public Point2d MinPoint { get; }
        public Point2d MaxPoint { get; }
    }
}
