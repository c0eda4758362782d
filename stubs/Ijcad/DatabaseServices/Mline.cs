// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Mline: parallel lines drawn along vertices by a multiline style, scaled and justified.
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class Mline : Entity
    {
        private readonly List<Point3d> _vertices = new List<Point3d>();

        public ObjectId Style { get; set; }
        public double Scale { get; set; } = 1.0;
        public MlineJustification Justification { get; set; } = MlineJustification.Top;
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public bool IsClosed { get; set; }
        public int NumberOfVertices => _vertices.Count;

        public void AppendSegment(Point3d point) => _vertices.Add(point);
        public Point3d VertexAt(int index) => _vertices[index];

        /// <summary>The vertices' box widened by half the scale on every side.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                if (_vertices.Count == 0) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidExtents);
                double h = Scale / 2;
                return new Extents3d(new Point3d(_vertices.Min(p => p.X) - h, _vertices.Min(p => p.Y) - h, 0), new Point3d(_vertices.Max(p => p.X) + h, _vertices.Max(p => p.Y) + h, 0));
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            for (int i = 0; i < _vertices.Count; i++) _vertices[i] = _vertices[i].TransformBy(m);
        }
    }
}
