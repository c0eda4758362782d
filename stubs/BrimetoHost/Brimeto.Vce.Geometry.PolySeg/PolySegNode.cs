// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySegNode of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Geometry.PolySeg
{
    /// <summary>A node of a poly-segment with the poly-segment it belongs to.</summary>
    public class PolySegNode
    {
        private readonly PolySeg polySeg;

        public PolySegNode(PolySeg polySeg, Brimeto.Vce.Geometry.PolySeg.Node.Node node) { this.polySeg = polySeg; Node = node; }

        /// <summary>The node.</summary>
        public Brimeto.Vce.Geometry.PolySeg.Node.Node Node { get; }

        /// <summary>The poly-segment the node belongs to.</summary>
        public PolySeg PolySeg() => polySeg;
    }
}
