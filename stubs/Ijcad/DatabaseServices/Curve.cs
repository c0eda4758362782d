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
        /// <summary>
        /// The curve parameter of a point on it: the distance from the start along a line, the angle
        /// (radians from the X axis) on a circle or arc.
        /// </summary>
        public virtual double GetParameterAtPoint(Point3d point)
        {
            switch (this)
            {
                case Line l:
                    var dir = l.EndPoint - l.StartPoint;
                    return dir.Length == 0 ? 0 : (point - l.StartPoint).DotProduct(dir.GetNormal());
                case Circle c:
                    return Angle(point, c.Center);
                case Arc a:
                    return Angle(point, a.Center);
                default:
                    throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable);
            }
        }

        private static double Angle(Point3d p, Point3d center)
        {
            var a = System.Math.Atan2(p.Y - center.Y, p.X - center.X);
            return a < 0 ? a + 2 * System.Math.PI : a;
        }

        public virtual Point3d GetClosestPointTo(Point3d p, bool extend) => StartPoint.DistanceTo(p) <= EndPoint.DistanceTo(p) ? StartPoint : EndPoint;
    }
}
