// Stand-in for Brimeto.Vce.Core.Components.TextStyle of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    public class TextStyle : EntityBase
    {
        public TextStyle(uint serialNumber) : base(serialNumber) { }
        public bool AutoFlip { get; set; }
        public double WidthFactor { get; set; } = 1;
        public double ObliqueAngle { get; set; }
        public bool WhiteOut { get; set; }
        public string FontName { get; set; } = "Arial";
    }
}
