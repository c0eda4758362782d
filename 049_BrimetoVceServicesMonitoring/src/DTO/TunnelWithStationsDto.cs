using System.Collections.Generic;
using Brimeto.Vce.Data.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring.DTO
{
    /// <summary>
    /// A tunnel object fetched from the cloud with the station objects linked to it.
    /// </summary>
    public class TunnelWithStationsDto
    {
        public TunnelMonitoringObjectDto Tunnel { get; set; }

        public IEnumerable<TunnelStationMonitoringObjectDto> Stations { get; set; }
    }
}
