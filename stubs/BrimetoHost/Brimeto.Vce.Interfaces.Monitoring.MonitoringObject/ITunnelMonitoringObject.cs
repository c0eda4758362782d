// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringObject.ITunnelMonitoringObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringObject
{
    public interface ITunnelMonitoringObject : IMonitoringObject
    {
        /// <summary>The objects (stations) that name this tunnel as their parent.</summary>
        IEnumerable<IMonitoringObject> ChildrenObjects { get; }
    }
}
