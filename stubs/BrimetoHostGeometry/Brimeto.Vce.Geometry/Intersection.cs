// Stand-in for Brimeto.Vce.Geometry.Intersection of the host application's SDK: one point where two lines meet.
namespace Brimeto.Vce.Geometry
{
    public class Intersection
    {
        public Intersection(Point3D point) { Point = point; }

        public Point3D Point;
    }
}
