// Stand-in for Brimeto.Vce.GE.Base.Primitives.PrimitivePolyline of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.GE.Primitives;

namespace Brimeto.Vce.GE.Base.Primitives
{
    /// <summary>A line through points.</summary>
    public class PrimitivePolyline : IPrimitive
    {
        public Point3D[] Points { get; set; }
        public Color Color { get; set; }
        public double Thickness { get; set; }

        public PrimitiveLayer PrimitiveLayer { get; set; }

        /// <summary>The line style code (see EStyle).</summary>
        public int Style { get; set; }

        /// <summary>The line style codes.</summary>
        public static class EStyle
        {
            public const int Line = 0;
        }
    }
}
