// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Curve: an entity with a start and end.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public abstract class Curve : Entity
    {
        public virtual Point3d StartPoint { get; set; }
        public virtual Point3d EndPoint { get; set; }
        public virtual bool Closed { get; set; }
        public virtual double Area => 0.0;
        public virtual Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public virtual Point3d GetClosestPointTo(Point3d p, bool extend) => StartPoint.DistanceTo(p) <= EndPoint.DistanceTo(p) ? StartPoint : EndPoint;
    }
}
