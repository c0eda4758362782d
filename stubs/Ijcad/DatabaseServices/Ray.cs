// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Ray: a line from a base point without end.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Ray : Curve
    {
        public Point3d BasePoint { get; set; }
        public Vector3d UnitDir { get; set; } = Vector3d.XAxis;
        public Point3d SecondPoint
        {
            get => BasePoint + UnitDir;
            set => UnitDir = (value - BasePoint).GetNormal();
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            var second = SecondPoint.TransformBy(m);
            BasePoint = BasePoint.TransformBy(m);
            SecondPoint = second;
        }
    }
}
