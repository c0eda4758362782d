// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointDisplacement of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint
{
    public interface IMonitoringPointDisplacement
    {
        double? Delta2D { get; set; }
        double? Delta3D { get; set; }
        double? DeltaNorthing { get; set; }
        double? DeltaEasting { get; set; }
        double? DeltaElevation { get; set; }
        DateTime? ReferenceDateUtc { get; set; }
        IMonitoringPointDisplacementSeverities Severities { get; }
    }
}
