// Stand-in for Brimeto.Vce.Interfaces.SnapIn.SnapMode of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    [Flags]
    public enum SnapMode
    {
        None = 0,
        End = 1,
        Mid = 2,
        Nearest = 4,
        Center = 8,
        Intersection = 16,
        VPI = 32,
        Location = 64,
        Accudraw,
        AlwaysExecute,
        Anywhere,
        Centerline,
        ClickAxisFeedbackPoints,
        DEPTH,
        Default,
        Disabled,
        Elevation,
        Focal,
        Free,
        Never,
        NoSnap,
        Not_Applicable,
        OnlyNamedSnaps,
        Pick,
        PickingPlane,
        PixelPoint,
        PlaneOrElementSnapPickMask,
        Point_On_A_Line,
        SCREEN,
        SNAP_NONE,
        SNAP_RUNNING_PICKED,
        SmartPick,
        Station,
        Undefined,
        /// <summary>Snaps to where lines cross (a value of its own).</summary>
        Intersecting = 128,
    }
}
