// Stand-in for the monitoring cloud service (see Program.cs): one component (Northing, Easting, Elevation) of an observation.
using System;
using System.Collections.Generic;

namespace MonitoringServer
{
    public class MonitoringComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public MonitoringComponentValue Value { get; set; }
    }
}
