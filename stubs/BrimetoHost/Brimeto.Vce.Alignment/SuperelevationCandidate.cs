// Stand-in for Brimeto.Vce.Alignment.SuperelevationCandidate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment
{
    /// <summary>A station where the cross-fall may change.</summary>
    public class SuperelevationCandidate
    {
        /// <summary>Where the curve begins and ends (distance along the alignment), and the runoff lengths before and after it.</summary>
        public double BeginStationDistance { get; set; }
        public double EndStationDistance { get; set; }
        public double ApproachRunoffLength { get; set; }
        public double DepartureRunoffLength { get; set; }
    }
}
