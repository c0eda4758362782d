// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.MText: multi-line text with an attachment point.
using System;
using System.Linq;
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class MText : Entity
    {
        public string Contents { get; set; } = "";
        public Point3d Location { get; set; }
        public double TextHeight { get; set; } = 2.5;
        public double Width { get; set; }
        public double Rotation { get; set; }
        public AttachmentPoint Attachment { get; set; } = AttachmentPoint.TopLeft;
        public ObjectId TextStyleId { get; set; }

        /// <summary>Changes the attachment point and moves the location so the text stays where it is.</summary>
        public void SetAttachmentMovingLocation(AttachmentPoint attachment)
        {
            var before = GeometricExtents.MinPoint;
            Attachment = attachment;
            var after = GeometricExtents.MinPoint;
            Location = Location + (before - after);
        }

        /// <summary>The text without format codes, lines split at "\P".</summary>
        public string Text => (Contents ?? "").Replace("\\P", "\n");

        /// <summary>Width of the longest line (characters × height) and the lines' height, placed by the attachment point.</summary>
        public override Extents3d GeometricExtents
        {
            get
            {
                var lines = Text.Split('\n');
                double w = Width > 0 ? Width : lines.Max(l => l.Length) * TextHeight;
                double h = lines.Length * TextHeight * 1.5;
                var name = Attachment.ToString();
                double x0 = name.EndsWith("Center") ? -w / 2 : name.EndsWith("Right") ? -w : 0;
                double y0 = name.StartsWith("Top") ? -h : name.StartsWith("Middle") ? -h / 2 : 0;
                return new Extents3d(new Point3d(Location.X + x0, Location.Y + y0, Location.Z), new Point3d(Location.X + x0 + w, Location.Y + y0 + h, Location.Z));
            }
        }

        protected override void TransformGeometry(Matrix3d m) => Location = Location.TransformBy(m);
    }
}
