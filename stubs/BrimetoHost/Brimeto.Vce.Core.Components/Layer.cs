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
    }
}
