// Stand-in for Brimeto.Vce.Scanning.CloudRegistration.OverallRefinementResult of the host application's registration
// engine: what a refinement of many stations gave (the residual error of each station).
using System.Collections.Generic;

namespace Brimeto.Vce.Scanning.CloudRegistration
{
    public class OverallRefinementResult
    {
        /// <summary>The residual error of each refined station (by serial number), in metres.</summary>
        public Dictionary<uint, double> StationErrors { get; } = new Dictionary<uint, double>();
    }
}
