// Stand-in for the view transformation of the host application's graphics engine cache: the translation that moves the model
// near the origin before it is drawn (so big coordinates stay exact).
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.GraphicsEngineHoops
{
    public class ViewTransform
    {
        public double TranslateX { get; set; }
        public double TranslateY { get; set; }
        public double TranslateZ { get; set; }

        /// <summary>The translation as a point.</summary>
        public Point3D Translate => new Point3D(TranslateX, TranslateY, TranslateZ);
    }
}
