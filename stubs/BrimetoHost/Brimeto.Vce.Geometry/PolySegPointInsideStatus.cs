// Stand-in for Brimeto.Vce.Geometry.PolySegPointInsideStatus of the host application's SDK: the names the accuracy verification
// panel gives the results of a closed line's containment test (PolySeg.PointInPolyseg), each standing for the one result it gives.
namespace Brimeto.Vce.Geometry
{
    public static class PolySegPointInsideStatus
    {
        public const Primitive Outside = Primitive.None;
        public const Primitive Inside = Primitive.Face;
        public const Primitive OnEdge = Primitive.Edge;
    }
}
