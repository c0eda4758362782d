// Stand-in for the CAD system's Itjp.Ijcad.Geometry.Curve3d: base of geometric curves.
namespace Itjp.Ijcad.Geometry
{
    public abstract class Curve3d : System.IDisposable
    {
        public void Dispose() { }

        public abstract Curve3d TransformBy(Matrix3d m);

        /// <summary>The point of the curve nearest the given one (lines only in the stand-in).</summary>
        public PointOnCurve3d GetClosestPointTo(Point3d point)
            => this is LinearEntity3d l ? l.GetClosestPointTo(point) : throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable);
    }
}
