// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringPointThresholdDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringPointThresholdDto
    {
        public string PointId { get; set; }
        public int MonitoringCloudPointId { get; set; }
        public MonitoringThresholdDto Easting { get; set; }
        public MonitoringThresholdDto Northing { get; set; }
        public MonitoringThresholdDto Elevation { get; set; }
        public MonitoringThresholdDto _2D { get; set; }
        public MonitoringThresholdDto _3D { get; set; }
    }
}
