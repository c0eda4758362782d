// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringObjectLinkedPointDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringObjectLinkedPointDto
    {
        public long MonitoringCloudObjectId { get; set; }
        public int MonitoringCloudPointId { get; set; }
        public string PointId { get; set; }
    }
}
