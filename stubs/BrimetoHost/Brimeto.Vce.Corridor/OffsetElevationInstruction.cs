// Stand-in for Brimeto.Vce.Corridor.OffsetElevationInstruction of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A node at an offset and an elevation (NumericElevation) or a height above its reference node (NumericDeltaElevation).</summary>
    public class OffsetElevationInstruction : OffsetInstructionBase
    {
        public object Elevation { get; set; }
    }
}
