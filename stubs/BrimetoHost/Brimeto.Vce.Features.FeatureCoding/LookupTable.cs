// Stand-in for Brimeto.Vce.Features.FeatureCoding.LookupTable of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Features.FeatureCoding
{
    /// <summary>Where a feature code was entered.</summary>
    public enum LookupTable : uint
    {
        ObservationSession = 1
    }
}
