// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringPointDisplacement of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A point's displacement from its reference epoch, with its severities.</summary>
    public class MonitoringPointDisplacement : IMonitoringPointDisplacement
    {
        public double? Delta2D { get; set; }
        public double? Delta3D { get; set; }
        public double? DeltaNorthing { get; set; }
        public double? DeltaEasting { get; set; }
        public double? DeltaElevation { get; set; }
        public DateTime? ReferenceDateUtc { get; set; }
        public IMonitoringPointDisplacementSeverities Severities { get; } = new MonitoringPointDisplacementSeverities();
    }
}
