// Stand-in for Brimeto.Vce.Interfaces.Monitoring.MonitoringObject.IMonitoringObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Monitoring.MonitoringObject
{
    public interface IMonitoringObject : ISnapIn
    {
        string Name { get; set; }
        bool IsSync { get; set; }
        long? MonitoringCloudObjectId { get; set; }
        IEnumerable<uint> MonitoringPointsSerials { get; }
        IEnumerable<IMonitoringPointBase> MonitoringPoints { get; }
        IEnumerable<uint> ParentObjectsSerials { get; }
        IEnumerable<IMonitoringObject> ParentMonitoringObjects { get; }
        List<int> MonitoringPointsCloudIdsToUnlink { get; set; }
        void AddMonitoringPoints(IEnumerable<uint> pointSerials);
        void RemoveMonitoringPoints(IEnumerable<uint> pointSerials);
        void AddParentObjects(IEnumerable<uint> objectSerials);
        void RemoveParentObjects(IEnumerable<uint> objectSerials);
    }
}
