// Stand-in for Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringPointsCollectionService of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface IMonitoringPointsCollectionService
    {
        IMonitoringPointsCollection Find(IProject project);
        IMonitoringPointsCollection FindOrCreate(IProject project);
    }
}
