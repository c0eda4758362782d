// Stand-in for the monitoring cloud service (see Program.cs): one project's points and coordinate observations.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace MonitoringServer
{
    public class MonitoringProject
    {
        public string FederateId { get; set; }
        public int Id { get; set; }
        public string TenantId { get; set; }

        [JsonIgnore] public List<MonitoringSensor> Sensors { get; } = new List<MonitoringSensor>();
        [JsonIgnore] public List<MonitoringObservation> Observations { get; } = new List<MonitoringObservation>();

        /// <summary>Stores one coordinate observation of a point, creating the point on its first observation; a later observation at the same time replaces it.</summary>
        public MonitoringObservation Add(string pointId, DateTime timestampUtc, double? northing, double? easting, double? elevation)
        {
            var sensor = Sensors.FirstOrDefault(s => s.Name == pointId);
            if (sensor == null)
            {
                sensor = new MonitoringSensor { ID = Sensors.Count == 0 ? 1 : Sensors.Max(s => s.ID) + 1, Name = pointId, SensorTypeName = "Prism" };
                Sensors.Add(sensor);
            }
            var time = timestampUtc.ToUniversalTime();
            Observations.RemoveAll(o => o.SensorId == sensor.ID && o.EndTimeUTC == time);
            var observation = new MonitoringObservation
            {
                TenantId = TenantId, ProjectId = Id.ToString(), SensorId = sensor.ID, SensorName = pointId,
                SensorType = sensor.SensorTypeName, DataType = "Coordinates", EndTimeUTC = time,
                Components = new[] { ("Northing", northing), ("Easting", easting), ("Elevation", elevation) }
                    .Where(c => c.Item2.HasValue)
                    .Select(c => new MonitoringComponent { Name = c.Item1, Label = c.Item1, Value = new MonitoringComponentValue { Mean = c.Item2 } })
                    .ToList()
            };
            Observations.Add(observation);
            return observation;
        }
    }
}
