// Stand-in for Brimeto.Vce.Graphics.PickerType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    public enum PickerType
    {
        CornerPoint,
        Cross,
        LinePoint,
        PointX,
        // The crack editor's pickers: any kind, or the kind the view chooses.
        Generic,
        Auto,
        NoPick,
        None,
        // The accuracy verification panels' coordinate edits pick a point.
        Point,
        /// <summary>Picks the centre of what is under the cursor (a point).</summary>
        ePickCenter = Point
    }
}
