// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Alignment.Tunnel
{
    /// <summary>The tunnels of a corridor.</summary>
    public class TunnelCollection
    {
        public List<Tunnel> Tunnels { get; } = new List<Tunnel>();

        /// <summary>The corridor the tunnels belong to (set where the corridor makes the collection).</summary>
        public Brimeto.Vce.Corridor.Corridor Owner { get; set; }

        /// <summary>Makes a tunnel beside the corridor, on the corridor, and adds it.</summary>
        public Tunnel CreateNewTunnel(string name)
        {
            var tunnel = (Tunnel)((Brimeto.Vce.Core.Components.EntityContainerBase)Owner.GetSite()).Add(typeof(Tunnel));
            tunnel.Name = name;
            tunnel.Corridor = Owner;
            Tunnels.Add(tunnel);
            return tunnel;
        }
    }
}
