// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringObjectLinkDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringObjectLinkDto
    {
        public long MonitoringObjectId { get; set; }
        public long ParentMonitoringObjectId { get; set; }
        public string MonitoringObjectName { get; set; }
    }
}
