// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelCorridor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Alignment.Tunnel
{
    /// <summary>A corridor that holds tunnels.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A0E")]
    public class TunnelCorridor : Brimeto.Vce.Corridor.Corridor
    {
        public TunnelCorridor(uint serialNumber) : base(serialNumber) { }
    }
}
