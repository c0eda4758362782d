// Stand-in for Brimeto.Vce.Corridor.Corridor of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Corridor
{
    /// <summary>A road corridor along an alignment.</summary>
    public class Corridor : EntityBase
    {
        public Corridor(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the corridor's alignment (its profile view).</summary>
        public uint HorizontalAlignmentSerialNumber { get; set; }
    }
}
