// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Viewport: a paper-space window onto model space.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Viewport : Entity
    {
        public Point3d CenterPoint { get; set; }
        public double Width { get; set; } = 297;
        public double Height { get; set; } = 210;
        public Point2d ViewCenter { get; set; }
        public double ViewHeight { get; set; } = 210;

        public override Extents3d GeometricExtents
            => new Extents3d(new Point3d(CenterPoint.X - Width / 2, CenterPoint.Y - Height / 2, CenterPoint.Z), new Point3d(CenterPoint.X + Width / 2, CenterPoint.Y + Height / 2, CenterPoint.Z));

        protected override void TransformGeometry(Matrix3d m) => CenterPoint = CenterPoint.TransformBy(m);
    }
}
