// Stand-in for the CAD library's Teigha.DatabaseServices.Solid: a filled triangle or quadrilateral.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class Solid : Entity
    {
        private Point3d[] _p = new Point3d[4];

        public Solid() { }
        public Solid(Point3d p0, Point3d p1, Point3d p2) : this(p0, p1, p2, p2) { }
        public Solid(Point3d p0, Point3d p1, Point3d p2, Point3d p3) { _p = new[] { p0, p1, p2, p3 }; }

        public Point3d GetPointAt(short index) => _p[index];
        public void SetPointAt(short index, Point3d value) => _p[index] = value;
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;

        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                foreach (var p in _p) e.AddPoint(p);
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            for (int i = 0; i < 4; i++) _p[i] = _p[i].TransformBy(m);
        }

        protected override void CloneFieldsFrom(DBObject source) => _p = (Point3d[])((Solid)source)._p.Clone();
    }
}
