// Stand-in for Brimeto.Vce.Interfaces.Monitoring.IMonitoringThreshold of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.Monitoring
{
    public interface IMonitoringThreshold
    {
        double? Red { get; set; }
        double? Yellow { get; set; }
    }
}
