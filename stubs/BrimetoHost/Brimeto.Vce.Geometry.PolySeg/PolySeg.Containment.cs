// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (continued): the names its callers give to the
// results of the containment test (PointInPolyseg), each standing for the one result the test gives; the values attached to its edges.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Containment results: outside, inside, on the line.</summary>
        public static class PointInPolysegResults
        {
            public const Primitive Outside = Primitive.None;
            public const Primitive Inside = Primitive.Face;
            public const Primitive InEdge = Primitive.Edge;
        }

        /// <summary>Containment results under their older names.</summary>
        public static class ePointInPolyseg
        {
            public const Primitive kOutside = Primitive.None;
            public const Primitive kInside = Primitive.Face;
            public const Primitive kOnEdge = Primitive.Edge;
        }

        /// <summary>Containment results under their older names.</summary>
        public static class PointInPolysegEnum
        {
            public const Primitive point_out = Primitive.None;
            public const Primitive point_in = Primitive.Face;
            public const Primitive point_on = Primitive.Edge;
        }

        /// <summary>The values attached to the left side of the line's edges (Region.Edge.SetLeftProperty).</summary>
        public System.Collections.Generic.List<uint> LeftProperties { get; } = new System.Collections.Generic.List<uint>();

        /// <summary>Containment results under the names the surface commands give them.</summary>
        public static class InsideStatus
        {
            public const Primitive OUT = Primitive.None;
            public const Primitive IN = Primitive.Face;
            public const Primitive ON = Primitive.Edge;
        }

        /// <summary>Containment results under the names the finished-surface panel gives them.</summary>
        public static class ePolyPosition
        {
            public const Primitive INSIDE = Primitive.Face;
        }

        /// <summary>Containment results under the region-of-interest panel's names.</summary>
        public static class PolySegLocation
        {
            public const Primitive OutSideThePolyseg = Primitive.None;
            public const Primitive InSideThePolyseg = Primitive.Face;
            public const Primitive OnThePolyseg = Primitive.Edge;
        }
    }
}
