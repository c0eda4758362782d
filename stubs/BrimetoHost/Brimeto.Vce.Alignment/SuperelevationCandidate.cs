// Stand-in for Brimeto.Vce.Alignment.SuperelevationCandidate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A station where the cross-fall may change.</summary>
    public class SuperelevationCandidate
    {
    }
}
