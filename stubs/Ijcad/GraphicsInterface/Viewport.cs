// Stand-in for the CAD system's Itjp.Ijcad.GraphicsInterface.Viewport: the view a point monitor draws into. The stand-in's view shows one drawing unit per pixel.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.GraphicsInterface
{
    public class Viewport
    {
        public Point2d GetNumPixelsInUnitSquare(Point3d point) => new Point2d(1.0, 1.0);
    }
}
