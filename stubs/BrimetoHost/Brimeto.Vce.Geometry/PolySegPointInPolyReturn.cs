// Stand-in for Brimeto.Vce.Geometry.PolySegPointInPolyReturn of the host application's SDK: the containment results under the names some
// callers give them, each standing for the one result PolySeg.PointInPolyseg gives.
namespace Brimeto.Vce.Geometry
{
    public static class PolySegPointInPolyReturn
    {
        public const Primitive Out = Primitive.None;
        public const Primitive In = Primitive.Face;
        public const Primitive On = Primitive.Edge;
    }
}
