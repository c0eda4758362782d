// Stand-in for Brimeto.Vce.Geometry.PolySeg.Segment.Arc of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Geometry.PolySeg.Segment
{
    /// <summary>A circular segment of a PolySeg. The stand-in's PolySeg joins its nodes with straight lines, so it makes none itself.</summary>
    public class Arc : Segment
    {
        internal Arc(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, double delta) : base(owner, index) { Delta = delta; }

        /// <summary>The angle the arc turns through, radians.</summary>
        public double Delta { get; }
    }
}
