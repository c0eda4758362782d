// Stand-in for Brimeto.Vce.Corridor.SideSlopeInstruction of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A side slope with its cut and fill slopes (NumericSlope where given as numbers), target surface and cut ditch.</summary>
    public class SideSlopeInstruction : SideSlopeInstructionBase
    {
        public IVirtualTemplateNode ReferenceNode { get; set; }
        public object CutSlope { get; set; }
        public object FillSlope { get; set; }
        public uint TargetSurface { get; set; }
        public double CutDitchWidth { get; set; }
    }
}
