// Stand-in for the CAD library's Teigha.Geometry.PointOnCurve3d: a point found on a curve.
namespace Teigha.Geometry
{
    [System.Serializable]
    public class PointOnCurve3d
    {
        public PointOnCurve3d(Curve3d curve, double parameter, Point3d point)
        {
            Curve = curve;
            Parameter = parameter;
            Point = point;
        }

        public Curve3d Curve { get; }
        public double Parameter { get; }
        public Point3d Point { get; }
        public Point3d GetPoint() => Point;
        public double GetParameter() => Parameter;
    }
}
