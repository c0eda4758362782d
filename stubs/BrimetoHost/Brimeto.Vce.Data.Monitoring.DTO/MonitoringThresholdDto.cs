// Stand-in for Brimeto.Vce.Data.Monitoring.DTO.MonitoringThresholdDto of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Data.Monitoring.DTO
{
    public class MonitoringThresholdDto : Brimeto.Vce.Interfaces.Monitoring.IMonitoringThresholdDto
    {
        public string CompareExpression { get; set; }
        public bool Disabled { get; set; }
        public double? LowerRed { get; set; }
        public double? LowerYellow { get; set; }
        public double Red { get; set; }
        public double Yellow { get; set; }
    }
}
