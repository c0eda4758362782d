// Stand-in for Brimeto.Vce.Data.Monitoring.MonitoringObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Data.Monitoring
{
    /// <summary>A monitored structure (a tunnel, a station) that links monitoring points; it observes the points it links.</summary>
    public abstract class MonitoringObject : EntityBase, IMonitoringObject
    {
        private readonly List<uint> pointSerials = new List<uint>();
        private readonly List<uint> parentSerials = new List<uint>();

        protected MonitoringObject(uint serialNumber) : base(serialNumber) { }

        public bool IsSync { get; set; }
        public long? MonitoringCloudObjectId { get; set; }
        public List<int> MonitoringPointsCloudIdsToUnlink { get; set; } = new List<int>();

        public IEnumerable<uint> MonitoringPointsSerials => pointSerials.ToList();
        public IEnumerable<IMonitoringPointBase> MonitoringPoints =>
            pointSerials.Select(s => Concordance?.Lookup(s)).OfType<IMonitoringPointBase>().ToList();
        public IEnumerable<uint> ParentObjectsSerials => parentSerials.ToList();
        public IEnumerable<IMonitoringObject> ParentMonitoringObjects =>
            parentSerials.Select(s => Concordance?.Lookup(s)).OfType<IMonitoringObject>().ToList();

        public void AddMonitoringPoints(IEnumerable<uint> pointSerialNumbers)
        {
            foreach (var serial in pointSerialNumbers)
            {
                if (pointSerials.Contains(serial)) continue;
                pointSerials.Add(serial);
                Concordance?.AddObserver(serial, SerialNumber);
            }
        }

        public void RemoveMonitoringPoints(IEnumerable<uint> pointSerialNumbers)
        {
            foreach (var serial in pointSerialNumbers.ToList())
            {
                if (!pointSerials.Remove(serial)) continue;
                Concordance?.RemoveObserver(serial, SerialNumber);
            }
        }

        public void AddParentObjects(IEnumerable<uint> objectSerials)
        {
            foreach (var serial in objectSerials)
                if (!parentSerials.Contains(serial)) parentSerials.Add(serial);
        }

        public void RemoveParentObjects(IEnumerable<uint> objectSerials)
        {
            foreach (var serial in objectSerials.ToList())
                parentSerials.Remove(serial);
        }
    }
}
