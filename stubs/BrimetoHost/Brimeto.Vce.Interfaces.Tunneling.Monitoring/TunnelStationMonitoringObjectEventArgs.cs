// Stand-in for Brimeto.Vce.Interfaces.Tunneling.Monitoring.TunnelStationMonitoringObjectEventArgs of the host application's SDK: a plain version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;

namespace Brimeto.Vce.Interfaces.Tunneling.Monitoring
{
    public class TunnelStationMonitoringObjectEventArgs : EventArgs
    {
        public TunnelStationMonitoringObjectEventArgs(IProject project, uint serialNumber, ITunnelMonitoringObject tunnelMonitoringObject, IStationMonitoringObject stationMonitoringObject)
        {
            Project = project;
            SerialNumber = serialNumber;
            TunnelMonitoringObject = tunnelMonitoringObject;
            StationMonitoringObject = stationMonitoringObject;
        }

        public IProject Project { get; }
        public uint SerialNumber { get; }
        public ITunnelMonitoringObject TunnelMonitoringObject { get; }
        public IStationMonitoringObject StationMonitoringObject { get; }
    }
}
