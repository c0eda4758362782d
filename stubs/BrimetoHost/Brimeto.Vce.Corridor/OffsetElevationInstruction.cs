// Stand-in for Brimeto.Vce.Corridor.OffsetElevationInstruction of the host application's SDK: a template node placed by an offset and an elevation (NumericElevation) or a rise (NumericDeltaElevation) from other nodes.
namespace Brimeto.Vce.Corridor
{
    public class OffsetElevationInstruction : OffsetInstructionBase
    {
        public IVirtualTemplateNode OffsetFromNode { get; set; }
        public IVirtualTemplateNode ElevationFromNode { get; set; }
        public object Elevation { get; set; }
    }
}
