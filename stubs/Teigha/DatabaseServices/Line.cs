// Stand-in for the CAD library's Teigha.DatabaseServices.Line: a line segment entity.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Line : Curve
    {
        public Line() { }
        public Line(Point3d start, Point3d end) { StartPoint = start; EndPoint = end; }

        public double Length => StartPoint.DistanceTo(EndPoint);
        public Vector3d Delta => EndPoint - StartPoint;
        public double Angle
        {
            get
            {
                var a = System.Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);
                return a < 0 ? a + 2 * System.Math.PI : a;
            }
        }
        public override double EndParam => Length;
        public override Point3d GetPointAtParameter(double value) => Length == 0 ? StartPoint : StartPoint + Delta * (value / Length);
        public override double GetParameterAtPoint(Point3d point) => Length == 0 ? 0 : (point - StartPoint).DotProduct(Delta) / Length;

        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                e.AddPoint(StartPoint);
                e.AddPoint(EndPoint);
                return e;
            }
        }

        public override Point3d GetClosestPointTo(Point3d p, bool extend)
        {
            LinearEntity3d l = extend ? (LinearEntity3d)new Line3d(StartPoint, EndPoint) : new LineSegment3d(StartPoint, EndPoint);
            return l.GetClosestPointTo(p).Point;
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            StartPoint = StartPoint.TransformBy(m);
            EndPoint = EndPoint.TransformBy(m);
        }

        protected override void ExplodeInto(DBObjectCollection set) { }
    }
}
