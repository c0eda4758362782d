// Stand-in for Brimeto.Vce.Coordinates.CoordQuality of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>How good a coordinate is.</summary>
    public enum CoordQuality
    {
        AccuracyAchieved,
        Adjusted,
        CONTROL,
        Control,
        FIXED,
        GTCUnknown,
        Good,
        Imported,
        Invalid,
        MAPPING,
        Maximum,
        NOT_APPLICABLE,
        None,
        OTHER,
        OutOfQuality,
        PPK,
        PseudoRange,
        QUALITYINVALID,
        RefinedTarget,
        SURVEY,
        Survey,
        UNKNOWN,
        Unknown,
    }
}
