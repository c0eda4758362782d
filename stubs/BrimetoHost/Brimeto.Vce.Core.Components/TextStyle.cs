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

        /// <summary>Bold, italic and underlined text, and the typeface (the font's name).</summary>
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public string Typeface { get => FontName; set => FontName = value; }
        /// <summary>The text height on a sheet (paper units).</summary>
        public double Height { get; set; } = 0.1;
        /// <summary>The height on a sheet; in the world it is that height times the world view's plot scale.</summary>
        public double GetSheetHeight(Project project) => Height;
        public double GetWorldHeight(Project project) => Height * ((project?.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldViewContainer) as WorldView)?.PlotScale ?? 1.0);
        /// <summary>The style's name and weight.</summary>
        public string StyleName { get; set; }
        public int Weight { get; set; }
        /// <summary>The style's name.</summary>
        public string Name { get; set; }

        /// <summary>Where a text sits on its insertion point.</summary>
        public enum TextJustification
        {
            LowerLeft,
            LowerCenter,
            LowerRight,
            CenterLeft,
            CenterCenter,
            CenterRight,
            UpperLeft,
            UpperCenter,
            UpperRight,
        }

        /// <summary>How the style's text height is set.</summary>
        public TextHeightMode HeightMode { get; set; }

        public enum TextHeightMode
        {
            FixedHeight,
        }
    }
}
