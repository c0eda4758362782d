// Stand-in for Brimeto.Vce.UI.Controls.AnchoredAtPointBase of the host application: the base of the edits anchored at a point,
// with its cursor adjustment (the host's angle and length locks about the anchor; the stand-in has none set).
using Brimeto.Sdk.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.UI.Controls
{
    public static class AnchoredAtPointBase
    {
        /// <summary>Moves the cursor position to where the locks about the anchor put it; false (position and mode as given)
        /// where no lock is set, as here.</summary>
        public static bool AdjustCursorPointByAnchorPosition(object view, Point3D previousAnchor, Point3D anchor, ref System.Drawing.Point position, ref AdjustedPointMode mode)
            => false;
    }
}
