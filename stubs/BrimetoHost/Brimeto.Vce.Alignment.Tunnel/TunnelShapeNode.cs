// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelShapeNode of the host application's SDK: a node of a tunnel shape (offset and height in the profile) and the segment that ends at it.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public class TunnelShapeNode
    {
        public Point3D Location { get; set; } = Point3D.Undefined;
        /// <summary>The radius of the arc that ends at this node (0 for a line).</summary>
        public double Radius { get; set; }
        public SegmentType SegmentType { get; set; }
        /// <summary>The shape the node belongs to.</summary>
        public TunnelShapeBase TunnelShape { get; set; }
    }
}
