// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringPointDisplacementSeveritiesDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringPointDisplacementSeveritiesDto
    {
        public string PointId { get; set; }
        public ushort Max { get; set; }
        public ushort _2D { get; set; }
        public ushort _3D { get; set; }
        public ushort Northing { get; set; }
        public ushort Easting { get; set; }
        public ushort Elevation { get; set; }
        public DateTime EvaluationTimestamp { get; set; }
    }
}
