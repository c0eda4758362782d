// Stand-in for the CAD library's Teigha.DatabaseServices.Layout: a sheet (paper-space layout) of the drawing and the block that holds its entities.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class Layout : DBObject
    {
        public string LayoutName { get; set; } = "";
        public ObjectId BlockTableRecordId { get; internal set; }
        public int TabOrder { get; set; }
        /// <summary>The sheet's overall viewport (number 1), or null when it has none.</summary>
        public ObjectId CurrentViewportId
        {
            get
            {
                foreach (ObjectId id in GetViewports()) if (((Viewport)id.Target).Number == 1) return id;
                return ObjectId.Null;
            }
        }
        /// <summary>The bounds of the sheet's entities; empty when none has extents.</summary>
        public Extents3d Extents
        {
            get
            {
                var e = new Extents3d();
                if (BlockTableRecordId.IsNull) return e;
                foreach (ObjectId id in (BlockTableRecord)BlockTableRecordId.Target)
                {
                    var b = ((Entity)id.Target).Bounds;
                    if (b.HasValue) e.AddExtents(b.Value);
                }
                return e;
            }
        }
        /// <summary>The sheet's drawing limits; an A3 sheet in millimetres unless set.</summary>
        public Extents2d Limits { get; set; } = new Extents2d(0, 0, 420, 297);
        /// <summary>The viewports of the layout's block, in drawing order.</summary>
        public ObjectIdCollection GetViewports()
        {
            var res = new ObjectIdCollection();
            if (BlockTableRecordId.IsNull) return res;
            foreach (ObjectId id in (BlockTableRecord)BlockTableRecordId.Target)
                if (id.Target is Viewport) res.Add(id);
            return res;
        }
    }
}
