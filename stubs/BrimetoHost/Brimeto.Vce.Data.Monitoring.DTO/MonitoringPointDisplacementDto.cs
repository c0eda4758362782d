// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringPointDisplacementDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringPointDisplacementDto
    {
        public string PointId { get; set; }
        public int MonitoringCloudPointId { get; set; }
        public double? Delta2D { get; set; }
        public double? Delta3D { get; set; }
        public double? DeltaNorthing { get; set; }
        public double? DeltaEasting { get; set; }
        public double? DeltaElevation { get; set; }
        public DateTime? ReferenceDateUtc { get; set; }
    }
}
