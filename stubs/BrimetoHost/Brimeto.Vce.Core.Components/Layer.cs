// Stand-in for Brimeto.Vce.Core.Components.Layer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    public class Layer : EntityBase, Brimeto.Vce.Interfaces.Components.ILayer
    {
        public Layer(uint serialNumber) : base(serialNumber) { }
        public bool Visible { get; set; } = true;
        public bool Snappable { get; set; } = true;
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;

        public Brimeto.Vce.Graphics.DisplayPriority Priority { get; set; }

        /// <summary>The colour members on the layer are drawn in by default.</summary>
        public System.Drawing.Color DefaultColor { get => Color; set => Color = value; }

        public bool Locked { get; set; }
        public bool Frozen { get; set; }

        /// <summary>The serial number of the layer's line style.</summary>
        public uint LineStyle { get; set; }
    }
}
