// Stand-in for Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringProjectSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface IMonitoringProjectSettings : Brimeto.Vce.Interfaces.SnapIn.ISnapIn
    {
        Color WarningVectorColor { get; set; }
        Color AlarmVectorColor { get; set; }
        Color OkVectorColor { get; set; }
    }
}
