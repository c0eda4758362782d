// Stand-in for Brimeto.Vce.Data.Monitoring.Interfaces.IMonitoringObjectsCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Monitoring.Interfaces
{
    public interface IMonitoringObjectsCollection : ISnapIn
    {
        IEnumerable<IMonitoringObject> Members { get; }
        ISnapIn Add(Type type);
        void Remove(uint serialNumber);
        void MarkObjectsToDeleteFromCloud(IEnumerable<uint> objectSerials);
        /// <summary>Forgets the cloud ids of removed objects once they are deleted in the cloud.</summary>
        void ResetObjectsToDelete();
        /// <summary>The cloud ids the next synchronization deletes.</summary>
        IEnumerable<long> ObjectCloudIdsToDelete { get; }
    }
}
