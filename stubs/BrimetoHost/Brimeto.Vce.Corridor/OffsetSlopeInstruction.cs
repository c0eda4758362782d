// Stand-in for Brimeto.Vce.Corridor.OffsetSlopeInstruction of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A node at an offset and a slope from its reference node.</summary>
    public class OffsetSlopeInstruction : OffsetInstructionBase
    {
        public object Slope { get; set; }
    }
}
