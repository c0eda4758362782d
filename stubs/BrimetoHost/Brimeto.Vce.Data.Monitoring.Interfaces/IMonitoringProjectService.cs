// Stand-in for Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringProjectService of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface IMonitoringProjectService
    {
        IMonitoringProject FindMonitoringProject(IProject project);
        IMonitoringProject FindOrCreateMonitoringProject(IProject project);
    }
}
