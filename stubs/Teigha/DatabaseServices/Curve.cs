// Stand-in for the CAD library's Teigha.DatabaseServices.Curve: an entity with a start and end.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public abstract class Curve : Entity
    {
        public virtual Point3d StartPoint { get; set; }
        public virtual Point3d EndPoint { get; set; }
        public virtual bool Closed { get; set; }
        public virtual double Area => 0.0;
        public virtual Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public virtual double StartParam => 0.0;
        public virtual double EndParam => throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotApplicable);
        public virtual Point3d GetPointAtParameter(double value) => throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotApplicable);
        public virtual double GetParameterAtPoint(Point3d point) => throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotApplicable);
        /// <summary>
        /// Nearer endpoint only; the library searches the whole curve.
        /// </summary>
        public virtual Point3d GetClosestPointTo(Point3d p, bool extend) => StartPoint.DistanceTo(p) <= EndPoint.DistanceTo(p) ? StartPoint : EndPoint;
    }
}
