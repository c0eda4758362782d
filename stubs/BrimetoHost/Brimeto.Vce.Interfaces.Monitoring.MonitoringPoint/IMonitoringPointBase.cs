// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint
{
    public interface IMonitoringPointBase : ISnapIn, IEnumerable<ISnapIn>
    {
        string PointId { get; set; }
        int? MonitoringCloudPointId { get; set; }
        IEnumerable<IStationPointThresholds> MonitoringObjectPointThresholds { get; }
        IEnumerable<IMonitoringObject> ParentObjects { get; }
        /// <summary>Creates a member of the point (a station threshold) and sites it here.</summary>
        T Add<T>() where T : ISnapIn;
        /// <summary>Copies this point's station thresholds onto the target point.</summary>
        void DuplicateThresholds(IMonitoringPointBase target);
    }
}
