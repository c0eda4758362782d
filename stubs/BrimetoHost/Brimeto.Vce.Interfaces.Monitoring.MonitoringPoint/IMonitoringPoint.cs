// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPoint of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint
{
    public interface IMonitoringPoint : IMonitoringPointBase
    {
        uint ParentPointSerialNumber { get; set; }
        IPointWithCoordinates ParentPoint { get; }
        bool IsSync { get; set; }
        IMonitoringPointDisplacement Displacement { get; }
        IMonitoringPointThresholds Thresholds { get; }
        /// <summary>Tells the views the point's graphics changed.</summary>
        void RefreshGraphics();
    }
}
