// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringProjectVectorSettingsDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringProjectVectorSettingsDto
    {
        public int? OkVectorColor { get; set; }
        public int? WarningVectorColor { get; set; }
        public int? AlarmVectorColor { get; set; }
    }
}
