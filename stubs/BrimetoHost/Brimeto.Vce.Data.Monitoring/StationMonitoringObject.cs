// Stand-in for Brimeto.Vce.Data.Monitoring.StationMonitoringObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A monitored tunnel station (a cross-section at a station value) linking its convergence points.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A07")]
    public class StationMonitoringObject : MonitoringObject, IStationMonitoringObject
    {
        public StationMonitoringObject(uint serialNumber) : base(serialNumber) { }

        public double Position { get; set; }
    }
}
