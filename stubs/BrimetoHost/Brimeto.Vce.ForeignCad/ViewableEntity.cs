// Stand-in for Brimeto.Vce.ForeignCad.ViewableEntity of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD entity the views draw: layer, colour and visibility.</summary>
    public abstract class ViewableEntity : EntityBase, Brimeto.Vce.Interfaces.SnapIn.IViewMember
    {
        protected ViewableEntity(uint serialNumber) : base(serialNumber) { }
        public uint Layer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);
        public bool Visible { get; set; } = true;
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.White;
    

        /// <summary>The line style, its scale and the line weight.</summary>
        public uint LineStyle { get; set; }
        public double LineTypeScale { get; set; } = 1.0;
        public int Weight { get; set; }
}
}
