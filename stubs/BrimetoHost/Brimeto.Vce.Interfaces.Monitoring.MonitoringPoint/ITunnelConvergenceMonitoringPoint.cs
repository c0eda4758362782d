// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.ITunnelConvergenceMonitoringPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint
{
    public interface ITunnelConvergenceMonitoringPoint : IMonitoringPoint, ITunnelConvergenceMonitoringPointBase
    {
    }
}
