// Stand-in for Brimeto.Vce.Alignment.Tunnel.TunnelBase of the host application's SDK: what a tunnel holds: its layer and its profile rotations.
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Alignment.Tunnel
{
    public abstract class TunnelBase : EntityBase
    {
        private TunnelLayer layer;

        protected TunnelBase(uint serialNumber) : base(serialNumber) { }

        public TunnelStationRotationValueTable RotationTable { get; set; }

        /// <summary>The tunnel's layer, made beside the tunnel on first use.</summary>
        public TunnelLayer GetOrCreateLayer => layer ?? (layer = (TunnelLayer)((EntityContainerBase)GetSite()).Add(typeof(TunnelLayer)));
    }
}
