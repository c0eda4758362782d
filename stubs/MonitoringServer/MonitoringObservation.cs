// Stand-in for the monitoring cloud service (see Program.cs): one observation of a point.
using System;
using System.Collections.Generic;

namespace MonitoringServer
{
    public class MonitoringObservation
    {
        public string TenantId { get; set; }
        public string ProjectId { get; set; }
        public int SensorId { get; set; }
        public string SensorName { get; set; }
        public string SensorType { get; set; }
        public string DataType { get; set; }
        public bool IsOutlier { get; set; }
        public DateTime EndTimeUTC { get; set; }
        public List<MonitoringComponent> Components { get; set; }
    }
}
