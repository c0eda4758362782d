// Stand-in for Brimeto.Vce.Corridor.OffsetSlopeInstruction of the host application's SDK: a template node placed by an offset and a slope from other nodes.
namespace Brimeto.Vce.Corridor
{
    public class OffsetSlopeInstruction : OffsetInstructionBase
    {
        public IVirtualTemplateNode OffsetFromNode { get; set; }
        public IVirtualTemplateNode SlopeFromNode { get; set; }
        public object Slope { get; set; }
    }
}
