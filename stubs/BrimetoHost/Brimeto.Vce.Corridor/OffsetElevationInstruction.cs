// Stand-in for Brimeto.Vce.Corridor.OffsetElevationInstruction of the host application's SDK: a template node placed by an offset and a rise from other nodes.
namespace Brimeto.Vce.Corridor
{
    public class OffsetElevationInstruction : IVirtualTemplateNode
    {
        public IVirtualTemplateNode ReferenceNode { get; set; }
        public IVirtualTemplateNode OffsetFromNode { get; set; }
        public IVirtualTemplateNode ElevationFromNode { get; set; }
        public NumericOffset Offset { get; set; }
        public NumericDeltaElevation Elevation { get; set; }
        /// <summary>The serial numbers of the levels (surfaces) the node belongs to.</summary>
        public uint[] Levels { get; set; }
        /// <summary>The serial number of the node's code.</summary>
        public uint Code { get; set; }
    }
}
