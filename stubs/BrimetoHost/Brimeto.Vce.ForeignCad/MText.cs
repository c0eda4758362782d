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

        /// <summary>How the line spacing is kept (at least, or exactly the factor).</summary>
        public int LineSpacingStyle { get; set; }
        public double LineSpacingFactor { get; set; } = 1.0;
        /// <summary>The direction the text runs in.</summary>
        public int DrawDirection { get; set; }
        /// <summary>The rotation, by its other name.</summary>
        public double RotateAngle { get => Rotation; set => Rotation = value; }

        /// <summary>What a multi-line text is made from.</summary>
        public class MTextData
        {
            public Vector3D m_Normal = Vector3D.ZAxis;
            public double m_EntityThickness;
            public uint m_Layer;
            public System.Drawing.Color m_Color = System.Drawing.Color.White;
            public bool m_Visible = true;
            public uint m_TextStyleSerial;
            public double m_ObliqueAngle;
            public int m_LineSpacingStyle;
            public bool m_AddWhiteOut;
            public double m_LineSpacingFactor = 1.0;
            public int m_DrawDirection;
            public string m_TextString = string.Empty;
            public Point3D m_Point0;
            public AttachmentPoint m_AttachPoint = AttachmentPoint.TopLeft;
            public double m_Height = 1.0;
            public double m_Rotation;
            public double m_WidthFactor = 1.0;

            /// <summary>Makes the text in the container.</summary>
            public MText CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var text = (MText)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(MText));
                text.Normal = m_Normal; text.Layer = m_Layer; text.Color = m_Color; text.Visible = m_Visible;
                text.TextStyleSerial = m_TextStyleSerial; text.ObliqueAngle = m_ObliqueAngle; text.LineSpacingStyle = m_LineSpacingStyle;
                text.AddWhiteOut = m_AddWhiteOut; text.LineSpacingFactor = m_LineSpacingFactor; text.DrawDirection = m_DrawDirection;
                text.TextString = m_TextString; text.Point0 = m_Point0; text.AttachPoint = m_AttachPoint; text.Height = m_Height;
                text.Rotation = m_Rotation; text.WidthFactor = m_WidthFactor;
                return text;
            }
        }
    }
}
