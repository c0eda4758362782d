// Stand-in for Brimeto.Vce.Data.Monitoring.TunnelMonitoringObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A monitored tunnel; its stations name it as their parent.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A06")]
    public class TunnelMonitoringObject : MonitoringObject, ITunnelMonitoringObject
    {
        public TunnelMonitoringObject(uint serialNumber) : base(serialNumber) { }

        public IEnumerable<IMonitoringObject> ChildrenObjects =>
            ((Concordance as Concordance)?.All ?? Enumerable.Empty<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>())
                .OfType<IMonitoringObject>().Where(o => o.ParentObjectsSerials.Contains(SerialNumber)).ToList();
    }
}
