// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A project point under monitoring in the current epoch.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A02")]
    public class MonitoringPoint : MonitoringPointBase, IMonitoringPoint
    {
        public MonitoringPoint(uint serialNumber) : base(serialNumber) { }

        public uint ParentPointSerialNumber { get; set; }

        /// <summary>The project point this monitoring point stands for.</summary>
        public IPointWithCoordinates ParentPoint => Concordance?.Lookup(ParentPointSerialNumber) as IPointWithCoordinates;

        public bool IsSync { get; set; }
        public IMonitoringPointDisplacement Displacement { get; } = new MonitoringPointDisplacement();
        public IMonitoringPointThresholds Thresholds { get; } = new MonitoringPointThresholds();

        /// <summary>Tells the point's observers (its views) that it changed.</summary>
        public void RefreshGraphics() =>
            (Concordance as Brimeto.Vce.Core.Concordance)?.NotifyObservers(SerialNumber, NotificationMessage.NM_ItemChanged, SerialNumber);
    }
}
