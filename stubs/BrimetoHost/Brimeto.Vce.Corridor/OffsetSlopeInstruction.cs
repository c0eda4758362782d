// Stand-in for Brimeto.Vce.Corridor.OffsetSlopeInstruction of the host application's SDK: a template node placed by an offset and a slope from other nodes.
namespace Brimeto.Vce.Corridor
{
    public class OffsetSlopeInstruction : IVirtualTemplateNode
    {
        public IVirtualTemplateNode ReferenceNode { get; set; }
        public IVirtualTemplateNode OffsetFromNode { get; set; }
        public IVirtualTemplateNode SlopeFromNode { get; set; }
        public NumericOffset Offset { get; set; }
        public NumericSlope Slope { get; set; }
        public uint[] Levels { get; set; }
        public uint Code { get; set; }
    }
}
