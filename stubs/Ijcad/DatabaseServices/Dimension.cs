// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.Dimension: base of dimensions.
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public abstract class Dimension : Entity
    {
        public ObjectId DimensionStyle { get; set; }
        public string DimensionText { get; set; } = "";
        public Point3d TextPosition { get; set; }
        /// <summary>Text height and overall scale of this dimension (its own overrides of the style).</summary>
        public double Dimtxt { get; set; } = 2.5;
        public double Dimscale { get; set; } = 1.0;

        /// <summary>Measured value of the dimension.</summary>
        public abstract double Measurement { get; }

        protected abstract Point3d[] DefiningPoints { get; set; }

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
