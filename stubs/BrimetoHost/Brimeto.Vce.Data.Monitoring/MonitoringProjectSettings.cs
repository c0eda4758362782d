// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringProjectSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Monitoring.Interfaces;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>The colours the monitoring project draws displacement vectors in, by severity.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A0C")]
    public class MonitoringProjectSettings : EntityBase, IMonitoringProjectSettings
    {
        public MonitoringProjectSettings(uint serialNumber) : base(serialNumber) { }

        public Color WarningVectorColor { get; set; } = Color.Yellow;
        public Color AlarmVectorColor { get; set; } = Color.Red;
        public Color OkVectorColor { get; set; } = Color.Green;
    }
}
