// Stand-in for Brimeto.Vce.Alignment.Tunnel.Tunnel of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment.Tunnel
{
    /// <summary>A tunnel along a corridor's alignment.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A0D")]
    public class Tunnel : TunnelBase
    {
        public Tunnel(uint serialNumber) : base(serialNumber) { }

        /// <summary>The corridor whose alignments the tunnel follows.</summary>
        public Brimeto.Vce.Corridor.Corridor Corridor { get; set; }

        /// <summary>Whether the tunnel's profiles stand perpendicular to the alignment in 3D (tilted with the grade) rather than plumb.</summary>
        public bool TunnelTemplateApplyMethodIsPerpendicular { get; set; }

        /// <summary>The tunnel's shape templates.</summary>
        public TunnelShapeTemplateCollection GetOrCreateShapeTemplateCollection => shapeTemplates ?? (shapeTemplates = new TunnelShapeTemplateCollection(this));

        private TunnelShapeTemplateCollection shapeTemplates;
    }
}
