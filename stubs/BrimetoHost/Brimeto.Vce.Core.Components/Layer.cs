// Stand-in for Brimeto.Vce.Core.Components.Layer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    public class Layer : EntityBase
    {
        public Layer(uint serialNumber) : base(serialNumber) { }
        public bool Visible { get; set; } = true;
        public bool Snappable { get; set; } = true;
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;
        /// <summary>A protected layer is one the takeoff defined; a locked one can't be changed.</summary>
        public bool Protected { get; set; }
        public bool IsProtected => Protected;
        public bool Locked { get; set; }
        /// <summary>The serial number of the layer's line style, and the colour its members take by default.</summary>
        public uint LineStyle { get; set; }
        public System.Drawing.Color DefaultColor { get; set; } = System.Drawing.Color.White;
        /// <summary>The project's members drawn on this layer.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn[] Members =>
            ((Concordance as Brimeto.Vce.Core.Concordance)?.All ?? Enumerable.Empty<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>())
                .Where(m => m is Brimeto.Vce.Interfaces.SnapIn.IViewMember v && v.Layer == SerialNumber).ToArray();
    }
}
