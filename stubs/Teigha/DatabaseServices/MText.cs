// Stand-in for the CAD library's Teigha.DatabaseServices.MText: multiline text; its box is Width by the text's line count times TextHeight.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class MText : Entity
    {
        public string Contents { get; set; } = "";
        public string Text => Contents;
        public Point3d Location { get; set; }
        public double TextHeight { get; set; } = 2.5;
        public double Width { get; set; }
        public double Rotation { get; set; }
        public ObjectId TextStyleId { get; set; }
        public AttachmentPoint Attachment { get; set; } = AttachmentPoint.TopLeft;
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        /// <summary>The four corners of the text box, from the insertion point (top left) clockwise.</summary>
        public Point3dCollection GetBoundingPoints()
        {
            var lines = Math.Max(1, Contents.Split(new[] { "\\P", "\n" }, StringSplitOptions.None).Length);
            var w = new Vector3d(Math.Cos(Rotation), Math.Sin(Rotation), 0) * Width;
            var h = new Vector3d(-Math.Sin(Rotation), Math.Cos(Rotation), 0) * (lines * TextHeight);
            return new Point3dCollection(new[] { Location, Location + w, Location + w - h, Location - h });
        }
        public override Extents3d GeometricExtents
        {
            get
            {
                var e = new Extents3d();
                foreach (Point3d p in GetBoundingPoints()) e.AddPoint(p);
                return e;
            }
        }
    }
}
