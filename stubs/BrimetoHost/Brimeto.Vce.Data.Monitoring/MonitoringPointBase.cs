// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringPointBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A point known to the monitoring project (from an earlier epoch); holds its station thresholds as members.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A01")]
    public class MonitoringPointBase : EntityContainerBase, IMonitoringPointBase
    {
        public MonitoringPointBase(uint serialNumber) : base(serialNumber) { }

        public string PointId { get; set; }
        public int? MonitoringCloudPointId { get; set; }

        public IEnumerable<IStationPointThresholds> MonitoringObjectPointThresholds => this.OfType<IStationPointThresholds>().ToList();

        /// <summary>The monitoring objects this point is linked to (they observe it).</summary>
        public IEnumerable<IMonitoringObject> ParentObjects =>
            Concordance?.GetIsObservedBy(SerialNumber).OfType<IMonitoringObject>().ToList() ?? new List<IMonitoringObject>();

        public void DuplicateThresholds(IMonitoringPointBase target)
        {
            foreach (var source in MonitoringObjectPointThresholds)
            {
                var copy = target.Add<StationPointThresholds>();
                copy.MonitoringPointSerialNumber = target.SerialNumber;
                copy.MonitoringObjectSerialNumber = source.MonitoringObjectSerialNumber;
                copy.Offset = Copy(source.Offset);
                copy.Station = Copy(source.Station);
                copy.Vertical = Copy(source.Vertical);
            }
        }

        private static IMonitoringThreshold Copy(IMonitoringThreshold t) =>
            t == null ? null : new MonitoringThreshold { Red = t.Red, Yellow = t.Yellow };
    }
}
