// Stand-in for Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringPointsCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface IMonitoringPointsCollection : ISnapIn
    {
        IEnumerable<IMonitoringPoint> MonitoringPoints { get; }
        IEnumerable<IMonitoringPointBase> BaseMonitoringPointsMembers { get; }
        List<string> MembersPointIdsToDeleteFromCurrentEpoch { get; set; }
        List<int> MembersPointCloudIdsToDeleteCompletly { get; set; }
        ISnapIn Add(Type type);
        void Remove(uint serialNumber);
    }
}
