// Stand-in for Brimeto.Vce.Corridor.CorridorSurface of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A surface built from a corridor.</summary>
    public class CorridorSurface : EntityBase
    {
        public CorridorSurface(uint serialNumber) : base(serialNumber) { }

        public Corridor MyCorridor { get; set; }
    }
}
