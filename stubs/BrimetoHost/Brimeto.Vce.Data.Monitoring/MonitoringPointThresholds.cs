// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringPointThresholds of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A monitoring point's limits by component.</summary>
    public class MonitoringPointThresholds : IMonitoringPointThresholds
    {
        public IMonitoringThreshold Northing { get; set; }
        public IMonitoringThreshold Easting { get; set; }
        public IMonitoringThreshold Elevation { get; set; }
        public IMonitoringThreshold _2D { get; set; }
        public IMonitoringThreshold _3D { get; set; }
    }
}
