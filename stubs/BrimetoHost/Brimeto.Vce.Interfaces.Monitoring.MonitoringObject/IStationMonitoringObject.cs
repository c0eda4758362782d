// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringObject.IStationMonitoringObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringObject
{
    public interface IStationMonitoringObject : IMonitoringObject
    {
        double Position { get; set; }
    }
}
