// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Alignment.Tunnel
{
    /// <summary>The tunnels of a corridor.</summary>
    public class TunnelCollection
    {
        public List<Tunnel> Tunnels { get; } = new List<Tunnel>();
    }
}
