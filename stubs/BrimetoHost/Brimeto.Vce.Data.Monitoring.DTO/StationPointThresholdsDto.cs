// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.StationPointThresholdsDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class StationPointThresholdsDto
    {
        public string PointId { get; set; }
        public int? MonitoringCloudPointId { get; set; }
        public long? MonitoringCloudObjectId { get; set; }
        public double StationPosition { get; set; }
        public MonitoringThresholdDto Offset { get; set; }
        public MonitoringThresholdDto Station { get; set; }
        public MonitoringThresholdDto Vertical { get; set; }
    }
}
