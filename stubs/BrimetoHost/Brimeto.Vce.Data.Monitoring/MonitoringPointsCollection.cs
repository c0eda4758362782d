// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringPointsCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>The project's monitoring points, with the point ids and cloud ids waiting to be deleted in the cloud.</summary>
    [Guid("8E0C6A34-2B51-4C1B-9C0E-5B6C7C1E0A08")]
    public class MonitoringPointsCollection : EntityContainerBase, IMonitoringPointsCollection
    {
        public MonitoringPointsCollection(uint serialNumber) : base(serialNumber) { }

        public IEnumerable<IMonitoringPoint> MonitoringPoints => this.OfType<IMonitoringPoint>().ToList();
        public IEnumerable<IMonitoringPointBase> BaseMonitoringPointsMembers => this.OfType<IMonitoringPointBase>().ToList();
        public List<string> MembersPointIdsToDeleteFromCurrentEpoch { get; set; } = new List<string>();
        public List<int> MembersPointCloudIdsToDeleteCompletly { get; set; } = new List<int>();
    }
}
