// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringThreshold of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Monitoring;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>The warning (yellow) and alarm (red) limits of one displacement component.</summary>
    public class MonitoringThreshold : IMonitoringThreshold
    {
        public double? Red { get; set; }
        public double? Yellow { get; set; }
    }
}
