// Stand-in for the CAD library's Teigha.Geometry.Curve3d: base of geometric curves.
namespace Teigha.Geometry
{
    [System.Serializable]
    public abstract class Curve3d : System.IDisposable
    {
        public void Dispose() { }

        public abstract Curve3d TransformBy(Matrix3d m);
    }
}
