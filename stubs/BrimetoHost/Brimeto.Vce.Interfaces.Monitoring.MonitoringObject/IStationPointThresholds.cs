// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringObject.IStationPointThresholds of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Monitoring;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringObject
{
    public interface IStationPointThresholds
    {
        uint MonitoringPointSerialNumber { get; set; }
        uint MonitoringObjectSerialNumber { get; set; }
        IMonitoringObject MonitoringObject { get; }
        Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointBase MonitoringPoint { get; }
        IMonitoringThreshold Offset { get; set; }
        IMonitoringThreshold Station { get; set; }
        IMonitoringThreshold Vertical { get; set; }
    }
}
