// Stand-in for Brimeto.Vce.ForeignCad.MText of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD multi-line text.</summary>
    public class MText : ViewableEntity
    {
        public MText(uint serialNumber) : base(serialNumber) { }
        public AttachmentPoint AttachPoint { get; set; } = AttachmentPoint.TopLeft;
        public Point3D Point0 { get; set; }
        public double Height { get; set; } = 1;
        public string TextString { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public uint Layer { get; set; }
        public uint TextStyleSerial { get; set; }
        public bool AutoFlip { get; set; }
        public double WidthFactor { get; set; } = 1;
        public double ObliqueAngle { get; set; }
        public bool AddWhiteOut { get; set; }
        public double Rotation { get; set; }
    }
}
