// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (putting a node on a segment): a plain in-memory
// version with only the members the parts call.
namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Puts a node on the segment at the distance into it (an existing node where one is there), flagged as a break
        /// where asked; gives the node. False where the segment or distance is off the line.</summary>
        public bool BreakSegment(bool flagBreak, Brimeto.Vce.Geometry.PolySeg.Node.Node first, Brimeto.Vce.Geometry.PolySeg.Node.Node last,
            Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, double distanceOnSegment, Point3D point, out Brimeto.Vce.Geometry.PolySeg.Node.Node node)
        {
            node = null;
            if (first == null || segment == null || double.IsNaN(distanceOnSegment))
                return false;
            if (!Break(first.Station + distanceOnSegment, out _, out _))
                return false;
            int index = breaks[breaks.Count - 1];
            if (!flagBreak)
                breaks.RemoveAt(breaks.Count - 1);
            node = new Brimeto.Vce.Geometry.PolySeg.Node.Node(this, index);
            return true;
        }
    }
}
