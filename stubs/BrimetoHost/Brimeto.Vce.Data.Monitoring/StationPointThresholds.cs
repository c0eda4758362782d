// Stand-in for Brimeto.Vce.Data.Monitoring.StationPointThresholds of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>The limits of a point at one tunnel station (station, offset, vertical), a member of the point.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A05")]
    public class StationPointThresholds : EntityBase, IStationPointThresholds
    {
        public StationPointThresholds(uint serialNumber) : base(serialNumber) { }

        public uint MonitoringPointSerialNumber { get; set; }
        public uint MonitoringObjectSerialNumber { get; set; }
        public IMonitoringObject MonitoringObject => Concordance?.Lookup(MonitoringObjectSerialNumber) as IMonitoringObject;
        public Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointBase MonitoringPoint => Concordance?.Lookup(MonitoringPointSerialNumber) as Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointBase;
        public IMonitoringThreshold Offset { get; set; }
        public IMonitoringThreshold Station { get; set; }
        public IMonitoringThreshold Vertical { get; set; }
    }
}
