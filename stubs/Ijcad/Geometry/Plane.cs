// Stand-in for the CAD system's Itjp.Ijcad.Geometry.Plane: a plane through a point with a normal.
namespace Itjp.Ijcad.Geometry
{
    public class Plane
    {
        public Plane() : this(Point3d.Origin, Vector3d.ZAxis) { }

        public Plane(Point3d origin, Vector3d normal)
        {
            PointOnPlane = origin;
            Normal = normal.GetNormal();
        }

        public Point3d PointOnPlane { get; }
        public Vector3d Normal { get; }

        public CoordinateSystem3d GetCoordinateSystem()
        {
            var m = Matrix3d.PlaneToWorld(Normal);
            var cs = m.CoordinateSystem3d;
            return new CoordinateSystem3d(PointOnPlane, cs.Xaxis, cs.Yaxis);
        }

        public double DistanceTo(Point3d p) => System.Math.Abs((p - PointOnPlane).DotProduct(Normal));
    }
}
