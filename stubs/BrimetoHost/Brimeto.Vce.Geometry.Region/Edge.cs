// Stand-in for Brimeto.Vce.Geometry.Region.Edge of the host application's SDK: the values a region builder's caller attaches to the
// left side of a line's edges (kept on the line).
using PolySegLine = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Vce.Geometry.Region
{
    public static class Edge
    {
        /// <summary>Attaches a value to the left side of every edge of the line.</summary>
        public static void SetLeftProperty(uint property, PolySegLine line) => line.LeftProperties.Add(property);
    }
}
