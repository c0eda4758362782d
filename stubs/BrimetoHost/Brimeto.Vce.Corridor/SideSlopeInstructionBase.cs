// Stand-in for Brimeto.Vce.Corridor.SideSlopeInstructionBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A side slope: runs from its reference node to a target surface, on given levels.</summary>
    public abstract class SideSlopeInstructionBase : InstructionBase
    {
        public uint[] Levels { get; set; } = new uint[0];
    }
}
