// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointDisplacementSeverities of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint
{
    public interface IMonitoringPointDisplacementSeverities
    {
        uint Max { get; set; }
        uint _2D { get; set; }
        uint _3D { get; set; }
        uint Northing { get; set; }
        uint Easting { get; set; }
        uint Elevation { get; set; }
        DateTime? EvaluationTimestamp { get; set; }
    }
}
