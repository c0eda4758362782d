// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringProject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>Ties the host project to a monitoring (cloud) project and its current epoch.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A0A")]
    public class MonitoringProject : EntityBase, IMonitoringProject
    {
        public MonitoringProject(uint serialNumber) : base(serialNumber) { }

        public string BrimetoConnectProjectId { get; set; }
        public bool IsSync { get; set; }
        public DateTime MonitoringEpochUtc { get; set; }

        IProjectSite IMonitoringProject.GetSite() => MySite;
    }
}
