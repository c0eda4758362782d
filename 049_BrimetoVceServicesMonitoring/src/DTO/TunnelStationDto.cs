/*
 * Holds a tunnel name, station position and StationMonitoringCloudId as mutable public fields.
 */
namespace Brimeto.Vce.Services.Monitoring.DTO
{
    public class TunnelStationDto
    {
        public string TunnelName;
        public double StationPosition;
        public long StationMonitoringCloudId;

        public TunnelStationDto() { }
    }
}
