// Stand-in for Brimeto.Vce.ForeignCad.MText of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    /// <summary>A CAD multi-line text.</summary>
    public class MText : TextEntity, Brimeto.Vce.Interfaces.Export.I3rdPartyExportSupport
    {
        public MText(uint serialNumber) : base(serialNumber) { }
        public AttachmentPoint AttachPoint { get; set; } = AttachmentPoint.TopLeft;
        public Point3D Point0 { get; set; }
        public bool Visible { get; set; } = true;
        public uint Layer { get; set; }
        public uint TextStyleSerial { get; set; }
        public bool AutoFlip { get; set; }
        public double WidthFactor { get; set; } = 1;
        public double ObliqueAngle { get; set; }
        public bool AddWhiteOut { get; set; }

        /// <summary>The corners of the text's box (its width guessed from the longest line at the character height), turned by its rotation about the insertion point as the attachment places it.</summary>
        public System.Collections.Generic.IEnumerable<Point3D> GetTextBoxBounds()
        {
            var lines = (TextString ?? string.Empty).Split('\n');
            double width = System.Linq.Enumerable.Max(lines, l => l.Length) * Height * WidthFactor, height = lines.Length * Height;
            string name = AttachPoint.ToString().Replace("AttachmentPoint_", "");   // the long names are aliases of the short ones
            double left = name.EndsWith("Right") ? -width : name.EndsWith("Center") ? -width / 2 : 0.0;
            double top = name.StartsWith("Bottom") ? height : name.StartsWith("Middle") ? height / 2 : 0.0;
            double c = System.Math.Cos(Rotation), s = System.Math.Sin(Rotation);
            foreach (var (x, y) in new[] { (left, top), (left + width, top), (left + width, top - height), (left, top - height) })
                yield return new Point3D(Point0.X + x * c - y * s, Point0.Y + x * s + y * c, Point0.Z);
        }

        /// <summary>The normal of the text's plane.</summary>
        public Vector3D Normal { get; set; } = new Vector3D(0, 0, 1);
        /// <summary>The typeface of the text's style (empty when the style is not in its project).</summary>
        public string MyTypeFaceName() => (MyProject()?.Concordance.Lookup(TextStyleSerial) as Brimeto.Vce.Core.Components.TextStyle)?.Typeface ?? string.Empty;
        /// <summary>The four corners of the text's box (see GetTextBoxBounds).</summary>
        public Point3D[] GetFourCorners() => System.Linq.Enumerable.ToArray(GetTextBoxBounds());
    }
}
