// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DBPoint: a point entity.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class DBPoint : Entity
    {
        public DBPoint() { }
        public DBPoint(Point3d position) { Position = position; }

        public Point3d Position { get; set; }

        public override Extents3d GeometricExtents => new Extents3d(Position, Position);

        protected override void TransformGeometry(Matrix3d m) => Position = Position.TransformBy(m);
    }
}
