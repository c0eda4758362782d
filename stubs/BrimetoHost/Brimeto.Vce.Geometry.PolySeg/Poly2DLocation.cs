// Stand-in for Brimeto.Vce.Geometry.PolySeg.Poly2DLocation of the host application's SDK: the results of the containment test
// (PolySeg.PointInPolyseg) under the names the site-regions panel gives them, each standing for the one result the test gives.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public static class Poly2DLocation
    {
        public const Primitive EXTERIOR = Primitive.None;
        public const Primitive INTERIOR = Primitive.Face;
        public const Primitive BOUNDARY = Primitive.Edge;
    }
}
