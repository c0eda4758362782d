// Stand-in for the monitoring cloud service (see Program.cs): the value of an observation component.
using System;
using System.Collections.Generic;

namespace MonitoringServer
{
    public class MonitoringComponentValue
    {
        public double? Mean { get; set; }
    }
}
