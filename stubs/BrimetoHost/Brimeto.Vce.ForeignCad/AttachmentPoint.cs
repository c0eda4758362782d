// Stand-in for Brimeto.Vce.ForeignCad.AttachmentPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.ForeignCad
{
    public enum AttachmentPoint
    {
        TopLeft = 1,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        /// <summary>The same points under their long names.</summary>
        AttachmentPoint_BottomLeft = BottomLeft,
        AttachmentPoint_BottomCenter = BottomCenter,
        AttachmentPoint_MiddleLeft = MiddleLeft,
        /// <summary>The names the SXF importer uses (lower, centre and upper rows), values of their own so that the names
        /// above keep their text.</summary>
        LowerLeft = 101,
        LowerCenter,
        LowerRight,
        CenterLeft,
        CenterCenter,
        CenterRight,
        UpperLeft,
        UpperCenter,
        UpperRight
    }
}
