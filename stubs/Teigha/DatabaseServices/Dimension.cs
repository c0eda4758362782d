// Stand-in for the CAD library's Teigha.DatabaseServices.Dimension: base of dimensions.
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public abstract class Dimension : Entity
    {
        public ObjectId TextStyleId { get; set; }
        public ObjectId DimensionStyle { get; set; }
        public string DimensionText { get; set; } = "";
        public Point3d TextPosition { get; set; }

        /// <summary>Measured value of the dimension.</summary>
        public abstract double Measurement { get; }

        protected abstract Point3d[] DefiningPoints { get; set; }

        /// <summary>
        /// Only the defining points count here; the library's extents also cover text and arrows.
        /// </summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                foreach (var p in DefiningPoints) e.AddPoint(p);
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            var pts = DefiningPoints;
            for (int i = 0; i < pts.Length; i++) pts[i] = pts[i].TransformBy(m);
            DefiningPoints = pts;
            TextPosition = TextPosition.TransformBy(m);
        }
    }
}
