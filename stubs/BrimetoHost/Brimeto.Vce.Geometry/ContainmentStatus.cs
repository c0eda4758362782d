// Stand-in for Brimeto.Vce.Geometry.ContainmentStatus of the host application's SDK: the containment results under the names some
// callers give them, each standing for the one result PolySeg.PointInPolyseg gives.
namespace Brimeto.Vce.Geometry
{
    public static class ContainmentStatus
    {
        public const Primitive Outside = Primitive.None;
        public const Primitive Inside = Primitive.Face;
        public const Primitive OnEdge = Primitive.Edge;
    }
}
