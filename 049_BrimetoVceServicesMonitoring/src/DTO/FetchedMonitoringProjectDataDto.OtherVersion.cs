using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;

namespace Brimeto.Vce.Services.Monitoring.DTO
{
	/// <summary>
	/// Result of fetching monitoring objects, limited to those that match tunnel sections and
	/// stations present locally.
	/// </summary>
	public class FetchedMonitoringProjectDataDto
	{
		/// <summary>
		/// All tunnel objects from cloud that are coresponding to an exitsing tunnel sections in VCE
		/// </summary>
		public IEnumerable<TunnelMonitoringObjectDto> Tunnels { get; set; }
		/// <summary>
		/// All tunnels station objects from cloud that are coresponding to an exitsing tunnel stations in VCE
		/// </summary>
		public IEnumerable<TunnelStationMonitoringObjectDto> TunnelsStations { get; set; }
		/// <summary>
		/// All tunnel & tunnel-station objects in cloud that are coresponding to tunnel sections and tunnel stations in VCE
		/// </summary>
		public IEnumerable<MonitoringObjectDto> AllObjects { get; set; }
	}
}
