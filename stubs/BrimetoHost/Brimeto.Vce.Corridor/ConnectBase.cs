// Stand-in for Brimeto.Vce.Corridor.ConnectBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>An instruction that connects to its reference node on given levels (none: every level).</summary>
    public abstract class ConnectBase : InstructionBase
    {
        public uint[] Levels { get; set; } = new uint[0];
    }
}
