// Stand-in for the CAD library's Teigha.Geometry.Plane: a plane through a point with a normal.
namespace Teigha.Geometry
{
    [System.Serializable]
    public class Plane : System.IDisposable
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

        /// <summary>The point at (u, v) in the plane's own axes.</summary>
        public Point3d EvaluatePoint(Point2d parameter)
        {
            var cs = GetCoordinateSystem();
            return PointOnPlane + cs.Xaxis * parameter.X + cs.Yaxis * parameter.Y;
        }

        public void Dispose() { }

        public double DistanceTo(Point3d p) => System.Math.Abs((p - PointOnPlane).DotProduct(Normal));
    }
}
