// Stand-in for Brimeto.Vce.Data.Monitoring.TunnelConvergenceMonitoringPointBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A convergence point of a tunnel station known from an earlier epoch.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A03")]
    public class TunnelConvergenceMonitoringPointBase : MonitoringPointBase, ITunnelConvergenceMonitoringPointBase
    {
        public TunnelConvergenceMonitoringPointBase(uint serialNumber) : base(serialNumber) { }
    }
}
