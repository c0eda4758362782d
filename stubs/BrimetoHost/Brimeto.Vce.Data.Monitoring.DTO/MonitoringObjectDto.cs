// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringObjectDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringObjectDto
    {
        public long? MonitoringCloudObjectId { get; set; }
        public string Name { get; set; }
        public List<MonitoringObjectLinkedPointDto> LinkedPoints { get; set; }
    }
}
