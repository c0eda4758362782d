// Stand-in for Brimeto.Vce.Interfaces.Tunneling.Monitoring.TunnelConvergenceMonitoringPointEventArgs of the host application's SDK: a plain version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Interfaces.Tunneling.Monitoring
{
    public class TunnelConvergenceMonitoringPointEventArgs : EventArgs
    {
        public TunnelConvergenceMonitoringPointEventArgs(IProject project, uint serialNumber, ITunnelConvergenceMonitoringPoint monitoringPoint)
        {
            Project = project;
            SerialNumber = serialNumber;
            MonitoringPoint = monitoringPoint;
        }

        public IProject Project { get; }
        public uint SerialNumber { get; }
        public ITunnelConvergenceMonitoringPoint MonitoringPoint { get; }
    }
}
