// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringPointDisplacementSeverities of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>The severity levels last evaluated for a point's displacement.</summary>
    public class MonitoringPointDisplacementSeverities : IMonitoringPointDisplacementSeverities
    {
        public uint Max { get; set; }
        public uint _2D { get; set; }
        public uint _3D { get; set; }
        public uint Northing { get; set; }
        public uint Easting { get; set; }
        public uint Elevation { get; set; }
        public DateTime? EvaluationTimestamp { get; set; }
    }
}
