// Stand-in for Brimeto.Vce.GE.Base.Primitives.PrimitivePolygon of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.GE.Primitives;

namespace Brimeto.Vce.GE.Base.Primitives
{
    /// <summary>A filled polygon with an edge.</summary>
    public class PrimitivePolygon : IPrimitive
    {
        public Point3D[] Vertices { get; set; }
        public Color Color { get; set; }
        public Color EdgeColor { get; set; }
        public double EdgeWeight { get; set; }
        public int Opacity { get; set; }
    }
}
