// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringProjectSettingsDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringProjectSettingsDto
    {
        public MonitoringProjectVectorSettingsDto MonitoringVectorSettings { get; set; }
    }
}
