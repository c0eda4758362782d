// Stand-in for Brimeto.Vce.ForeignCad.Text of the host application's SDK: a single-line CAD text.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.ForeignCad
{
    public class Text : ViewEntityWithExtrusion
    {
        public Text(uint serialNumber) : base(serialNumber) { }

        public Point3D Point0 { get; set; }
        public double Height { get; set; } = 1.0;
        public double Rotation { get; set; }
        public string TextString { get; set; } = string.Empty;

        /// <summary>The outline of the text's box (its width guessed from its characters at its height), in its own axes.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg[] GetIntersectionPolysegs()
        {
            double width = (TextString ?? string.Empty).Length * Height;
            double c = System.Math.Cos(Rotation), s = System.Math.Sin(Rotation);
            var box = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            foreach (var (x, y) in new[] { (0.0, 0.0), (width, 0.0), (width, Height), (0.0, Height), (0.0, 0.0) })
                box.Add(new Point3D(Point0.X + x * c - y * s, Point0.Y + x * s + y * c, Point0.Z));
            return new[] { box };
        }

        public uint TextStyleSerial { get; set; }
        public double ObliqueAngle { get; set; }
        public double WidthFactor { get; set; } = 1.0;
        /// <summary>How the text lies about its alignment point.</summary>
        public AttachmentPoint Alignment { get; set; } = AttachmentPoint.BottomLeft;
        /// <summary>The point the text is aligned on (its insertion point).</summary>
        public Point3D AlignmentPoint { get => Point0; set => Point0 = value; }
        /// <summary>The rotation, by its other name.</summary>
        public double RotateAngle { get => Rotation; set => Rotation = value; }

        /// <summary>What a text is made from.</summary>
        public class TextData
        {
            public Vector3D m_Normal = Vector3D.ZAxis;
            public double m_EntityThickness;
            public uint m_Layer;
            public System.Drawing.Color m_Color = System.Drawing.Color.White;
            public bool m_Visible = true;
            public uint m_TextStyleSerial;
            public bool m_WhiteOut;
            public double m_ObliqueAngle;
            public string m_TextString = string.Empty;
            public Point3D m_AlignmentPoint;
            public AttachmentPoint m_Alignment = AttachmentPoint.BottomLeft;
            public double m_Height = 1.0;
            public double m_RotateAngle;
            public double m_WidthFactor = 1.0;

            /// <summary>Makes the text in the container.</summary>
            public Text CreateEntity(Brimeto.Vce.Interfaces.SnapIn.IMemberManagement container)
            {
                var text = (Text)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(container, typeof(Text));
                text.Normal = m_Normal; text.Layer = m_Layer; text.Color = m_Color; text.Visible = m_Visible;
                text.TextStyleSerial = m_TextStyleSerial; text.ObliqueAngle = m_ObliqueAngle; text.TextString = m_TextString;
                text.AlignmentPoint = m_AlignmentPoint; text.Alignment = m_Alignment; text.Height = m_Height;
                text.RotateAngle = m_RotateAngle; text.WidthFactor = m_WidthFactor;
                return text;
            }
        }
    }
}
