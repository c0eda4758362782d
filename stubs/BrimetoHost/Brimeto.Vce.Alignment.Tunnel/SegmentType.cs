// Stand-in for Brimeto.Vce.Alignment.Tunnel.SegmentType of the host application's SDK: how a tunnel shape reaches a node from the node before.
namespace Brimeto.Vce.Alignment.Tunnel
{
    public enum SegmentType
    {
        None,
        Line,
        Arc,
        StraightLine = Line,
        /// <summary>The first node: the segment that closes the shape ends here.</summary>
        LastSegmentClosed
    }
}
