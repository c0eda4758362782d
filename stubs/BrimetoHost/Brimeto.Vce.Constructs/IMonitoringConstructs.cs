// Stand-in for Brimeto.Vce.Constructs.IMonitoringConstructs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Constructs
{
    /// <summary>Limits of the monitoring data model.</summary>
    public static class IMonitoringConstructs
    {
        /// <summary>The most monitoring points a project may hold.</summary>
        public const int MaximumPoints = 1000;
    }
}
