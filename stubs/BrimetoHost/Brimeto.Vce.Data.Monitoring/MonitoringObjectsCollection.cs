// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringObjectsCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>The project's monitoring objects; the cloud ids of removed ones wait here until the cloud deletes them.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A09")]
    public class MonitoringObjectsCollection : EntityContainerBase, IMonitoringObjectsCollection
    {
        public MonitoringObjectsCollection(uint serialNumber) : base(serialNumber) { }

        public new IEnumerable<IMonitoringObject> Members => this.OfType<IMonitoringObject>().ToList();

        public List<long> ObjectsCloudIdsToDelete { get; private set; } = new List<long>();

        /// <summary>Notes the cloud ids of the given objects so the next synchronization deletes them in the cloud.</summary>
        public void MarkObjectsToDeleteFromCloud(IEnumerable<uint> objectSerials)
        {
            foreach (var serial in objectSerials)
                if (Lookup(serial) is IMonitoringObject o && o.MonitoringCloudObjectId.HasValue && !ObjectsCloudIdsToDelete.Contains(o.MonitoringCloudObjectId.Value))
                    ObjectsCloudIdsToDelete.Add(o.MonitoringCloudObjectId.Value);
        }

        public IEnumerable<long> ObjectCloudIdsToDelete => ObjectsCloudIdsToDelete;

        public void ResetObjectsToDelete() => ObjectsCloudIdsToDelete = new List<long>();
    }
}
