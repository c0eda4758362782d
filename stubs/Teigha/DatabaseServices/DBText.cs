// Stand-in for the CAD library's Teigha.DatabaseServices.DBText: single-line text. Its extents assume
// each character is as wide as WidthFactor times Height.
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class DBText : Entity
    {
        public string TextString { get; set; } = "";
        public Point3d Position { get; set; }
        public Point3d AlignmentPoint { get; set; }
        public double Height { get; set; } = 2.5;
        public double WidthFactor { get; set; } = 1.0;
        public double Rotation { get; set; }
        public double Oblique { get; set; }
        public bool IsMirroredInX { get; set; }
        public bool IsMirroredInY { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public ObjectId TextStyleId { get; set; }
        public TextHorizontalMode HorizontalMode { get; set; } = TextHorizontalMode.TextLeft;
        public TextVerticalMode VerticalMode { get; set; } = TextVerticalMode.TextBase;
        public bool IsDefaultAlignment => HorizontalMode == TextHorizontalMode.TextLeft && VerticalMode == TextVerticalMode.TextBase;

        public AttachmentPoint Justify
        {
            get => ToAttachment(HorizontalMode, VerticalMode);
            set
            {
                switch (value)
                {
                    case AttachmentPoint.BaseLeft: Set(TextHorizontalMode.TextLeft, TextVerticalMode.TextBase); break;
                    case AttachmentPoint.BaseCenter: Set(TextHorizontalMode.TextCenter, TextVerticalMode.TextBase); break;
                    case AttachmentPoint.BaseRight: Set(TextHorizontalMode.TextRight, TextVerticalMode.TextBase); break;
                    case AttachmentPoint.BaseAlign: Set(TextHorizontalMode.TextAlign, TextVerticalMode.TextBase); break;
                    case AttachmentPoint.BaseMid: Set(TextHorizontalMode.TextMid, TextVerticalMode.TextBase); break;
                    case AttachmentPoint.BaseFit: Set(TextHorizontalMode.TextFit, TextVerticalMode.TextBase); break;
                    case AttachmentPoint.BottomLeft: Set(TextHorizontalMode.TextLeft, TextVerticalMode.TextBottom); break;
                    case AttachmentPoint.BottomCenter: Set(TextHorizontalMode.TextCenter, TextVerticalMode.TextBottom); break;
                    case AttachmentPoint.BottomRight: Set(TextHorizontalMode.TextRight, TextVerticalMode.TextBottom); break;
                    case AttachmentPoint.MiddleLeft: Set(TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid); break;
                    case AttachmentPoint.MiddleCenter: Set(TextHorizontalMode.TextCenter, TextVerticalMode.TextVerticalMid); break;
                    case AttachmentPoint.MiddleRight: Set(TextHorizontalMode.TextRight, TextVerticalMode.TextVerticalMid); break;
                    case AttachmentPoint.TopLeft: Set(TextHorizontalMode.TextLeft, TextVerticalMode.TextTop); break;
                    case AttachmentPoint.TopCenter: Set(TextHorizontalMode.TextCenter, TextVerticalMode.TextTop); break;
                    case AttachmentPoint.TopRight: Set(TextHorizontalMode.TextRight, TextVerticalMode.TextTop); break;
                }
            }
        }

        private void Set(TextHorizontalMode h, TextVerticalMode v) { HorizontalMode = h; VerticalMode = v; }

        private static AttachmentPoint ToAttachment(TextHorizontalMode h, TextVerticalMode v)
        {
            if (v == TextVerticalMode.TextBase)
                return h == TextHorizontalMode.TextLeft ? AttachmentPoint.BaseLeft : h == TextHorizontalMode.TextCenter ? AttachmentPoint.BaseCenter
                    : h == TextHorizontalMode.TextRight ? AttachmentPoint.BaseRight : h == TextHorizontalMode.TextAlign ? AttachmentPoint.BaseAlign
                    : h == TextHorizontalMode.TextMid ? AttachmentPoint.BaseMid : AttachmentPoint.BaseFit;
            int col = h == TextHorizontalMode.TextRight ? 2 : h == TextHorizontalMode.TextLeft ? 0 : 1;
            int row = v == TextVerticalMode.TextTop ? 0 : v == TextVerticalMode.TextVerticalMid ? 1 : 2;
            return (AttachmentPoint)(1 + row * 3 + col);
        }

        /// <summary>
        /// Does nothing in this stub; the library recomputes Position or AlignmentPoint from the
        /// justification.
        /// </summary>
        public void AdjustAlignment(Database db) { }

        public override Extents3d GeometricExtents
        {
            get
            {
                // Always measured from Position as the left baseline corner, whatever the
                // justification or Oblique; the library measures from where the text is actually
                // placed.
                var w = (TextString ?? "").Length * Height * WidthFactor;
                var m = Matrix3d.Rotation(Rotation, Vector3d.ZAxis, Position);
                var e = new Extents3d();
                e.AddPoint(Position);
                e.AddPoint((Position + new Vector3d(w, 0, 0)).TransformBy(m));
                e.AddPoint((Position + new Vector3d(w, Height, 0)).TransformBy(m));
                e.AddPoint((Position + new Vector3d(0, Height, 0)).TransformBy(m));
                return e;
            }
        }

        protected override void TransformGeometry(Matrix3d m)
        {
            var dir = Vector3d.XAxis.RotateBy(Rotation, Vector3d.ZAxis).TransformBy(m);
            var scale = Vector3d.YAxis.TransformBy(m).Length;
            Position = Position.TransformBy(m);
            AlignmentPoint = AlignmentPoint.TransformBy(m);
            Height *= scale;
            Rotation = Math.Atan2(dir.Y, dir.X);
        }

        protected override void ExplodeInto(DBObjectCollection set) { }
    }
}
