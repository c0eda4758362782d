// Stand-in for Brimeto.Vce.Geometry.PointInPolyseg of the host application's SDK: the containment results under the names some
// callers give them, each standing for the one result PolySeg.PointInPolyseg gives.
namespace Brimeto.Vce.Geometry
{
    public static class PointInPolyseg
    {
        public const Primitive pipExterior = Primitive.None;
        public const Primitive pipInterior = Primitive.Face;
        public const Primitive pipBoundary = Primitive.Edge;
    }
}
