// Stand-in for Brimeto.Vce.Data.Monitoring.IMonitoringProject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Monitoring
{
    public interface IMonitoringProject : ISnapIn
    {
        string Name { get; set; }
        string BrimetoConnectProjectId { get; set; }
        bool IsSync { get; set; }
        DateTime MonitoringEpochUtc { get; set; }
        IProjectSite GetSite();
    }
}
