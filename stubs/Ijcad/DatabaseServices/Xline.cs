// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Xline: an infinite construction line through two points.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Xline : Curve
    {
        public Point3d BasePoint { get; set; }

        public Point3d SecondPoint
        {
            get => BasePoint + UnitDir;
            set => UnitDir = (value - BasePoint).GetNormal();
        }

        public Vector3d UnitDir { get; set; } = Vector3d.XAxis;

        public override Point3d GetClosestPointTo(Point3d p, bool extend)
            => new Line3d(BasePoint, BasePoint + UnitDir).GetClosestPointTo(p).Point;

        protected override void TransformGeometry(Matrix3d m)
        {
            var second = SecondPoint.TransformBy(m);
            BasePoint = BasePoint.TransformBy(m);
            SecondPoint = second;
        }
    }
}
