// Stand-in for Brimeto.Vce.Corridor.SurfaceInstruction of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>A template instruction that takes a surface (on the given levels).</summary>
    public class SurfaceInstruction
    {
        public uint TargetSurface { get; set; }
        public uint[] Levels { get; set; } = new uint[0];
        public bool AddSurfaceVertexStations { get; set; }
    }
}
