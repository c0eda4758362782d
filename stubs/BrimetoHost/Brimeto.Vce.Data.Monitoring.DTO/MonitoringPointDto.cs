// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringPointDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringPointDto
    {
        public string PointId { get; set; }
        public int MonitoringCloudPointId { get; set; }
        public DateTime TimestampUtc { get; set; }
        public double? Northing { get; set; }
        public double? Easting { get; set; }
        public double? Elevation { get; set; }
    }
}
