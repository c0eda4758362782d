// Stand-in for Brimeto.Gee.PolysegPointContainment of the host application's SDK: the names the geometry engine gives the results
// of the containment test (PolySeg.PointInPolyseg), each standing for the one result the test gives.
using Brimeto.Vce.Geometry;

namespace Brimeto.Gee
{
    public static class PolysegPointContainment
    {
        public const Primitive Outside = Primitive.None;
        public const Primitive Inside = Primitive.Face;
        public const Primitive OnEdge = Primitive.Edge;
    }
}
