// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.StationPointDisplacementDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class StationPointDisplacementDto
    {
        public int MonitoringCloudPointId { get; set; }
        public long MonitoringCloudObjectId { get; set; }
        public double? Station { get; set; }
        public double? Offset { get; set; }
        public double? Vertical { get; set; }
    }
}
