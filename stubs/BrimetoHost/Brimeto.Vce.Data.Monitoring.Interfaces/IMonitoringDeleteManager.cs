// Stand-in for Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringDeleteManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface IMonitoringDeleteManager
    {
        void UpdateDependenciesAfterPointDeleteFromCurrentEpoch(string deletedPointId, IProject project);
        void DeleteDependenciesAfterMonitoringObjectDelete(uint objectSerial, IProject project);
        void UpdateDependenciesAfterPointRename(string oldPointId, IProject project);
    }
}
