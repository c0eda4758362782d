// Stand-in for the CAD system's Itjp.Ijcad.Geometry.Curve3d: base of geometric curves.
namespace Itjp.Ijcad.Geometry
{
    public abstract class Curve3d : System.IDisposable
    {
        public void Dispose() { }

        public abstract Curve3d TransformBy(Matrix3d m);
    }
}
