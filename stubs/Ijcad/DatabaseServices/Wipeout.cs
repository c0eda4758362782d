// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Wipeout: a masking area bounded by a closed outline.
using System.Collections.Generic;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Wipeout : Entity
    {
        private readonly List<Point3d> _boundary = new List<Point3d>();

        public Vector3d Normal { get; private set; } = Vector3d.ZAxis;

        /// <summary>Sets the outline from points in the plane of the normal.</summary>
        public void SetFrom(Point2dCollection points, Vector3d normal)
        {
            _boundary.Clear();
            foreach (Point2d p in points)
                _boundary.Add(new Point3d(p.X, p.Y, 0));
            Normal = normal;
        }

        public Point3dCollection GetVertices() => new Point3dCollection(_boundary.ToArray());

        public override Extents3d GeometricExtents
        {
            get
            {
                if (_boundary.Count == 0) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidExtents);
                var e = new Extents3d();
                foreach (var p in _boundary) e.AddPoint(p);
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            for (int i = 0; i < _boundary.Count; i++) _boundary[i] = _boundary[i].TransformBy(m);
        }
    }
}
