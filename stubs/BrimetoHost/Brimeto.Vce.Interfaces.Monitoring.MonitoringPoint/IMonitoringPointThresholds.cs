// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointThresholds of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Monitoring;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint
{
    public interface IMonitoringPointThresholds
    {
        IMonitoringThreshold Northing { get; set; }
        IMonitoringThreshold Easting { get; set; }
        IMonitoringThreshold Elevation { get; set; }
        IMonitoringThreshold _2D { get; set; }
        IMonitoringThreshold _3D { get; set; }
    }
}
