// Stand-in for Brimeto.Vce.Geometry.PointInPolySegReturn of the host application's SDK: the results of a polyline's containment
// test (PolySeg.PointInPolyseg) under the names the coordinate control compares with.
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.Geometry
{
    public static class PointInPolySegReturn
    {
        public const Primitive OUTSIDE_POLYSEG = Primitive.None;
        public const Primitive INSIDE_POLYSEG = Primitive.Face;
        public const Primitive ON_POLYSEG = Primitive.Edge;
    }
}
