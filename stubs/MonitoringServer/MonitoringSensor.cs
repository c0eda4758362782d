// Stand-in for the monitoring cloud service (see Program.cs): a point (sensor).
using System;
using System.Collections.Generic;

namespace MonitoringServer
{
    public class MonitoringSensor
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string SensorTypeName { get; set; }
    }
}
