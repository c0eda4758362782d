// Stand-in for Brimeto.Vce.Core.Components.TextStyle of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    public class TextStyle : EntityBase, Brimeto.Sdk.UserInterfaces.IFont
    {
        public TextStyle(uint serialNumber) : base(serialNumber) { }
        public bool AutoFlip { get; set; }
        public double WidthFactor { get; set; } = 1;
        public double ObliqueAngle { get; set; }
        public bool WhiteOut { get; set; }
        public string FontName { get; set; } = "Arial";
            /// <summary>The style's name, typeface, height (0 takes the height of what is written), slant, underline and weight.</summary>
        public string StyleName { get; set; }
        public string Typeface { get => FontName; set => FontName = value; }
        public double Height { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public int Weight { get; set; }
}
}
