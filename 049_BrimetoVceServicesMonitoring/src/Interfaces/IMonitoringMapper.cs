/*
 * Declares one-way conversions from client-library Read…Dto types to the application's monitoring
 * DTOs, plus settings in both directions, all as Map overloads. Because they are overloads, the
 * compile-time type of the argument chooses which conversion runs.
 */
using System.Collections.Generic;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring;

namespace Brimeto.Vce.Services.Monitoring.Interfaces
{
	public interface IMonitoringMapper
	{
		CYRAREXMonitoringProjectSettingsDto Map(IMonitoringProjectSettings src);
		MonitoringProjectSettingsDto Map(CYRAREXMonitoringProjectSettingsDto src);

		MonitoringPointDisplacementDto Map(ReadDisplacementDto src);
		MonitoringThresholdDto Map(ReadThresholdDto src);
		MonitoringThresholdDto Map(IMonitoringThreshold source);

		MonitoringThreshold Map(MonitoringThresholdDto src);
		MonitoringObjectDto Map(ReadMonitoringObjectDto src);
		TunnelMonitoringObjectDto Map(ReadTunnelObjectDto src);
		MonitoringObjectLinkedPointDto Map(ReadMonitoringObjectLinkedPointsDto src);
		
		TunnelStationMonitoringObjectDto Map(ReadTunnelStationObjectDto src);
		/// <summary>
		/// Unlike every other overload, it needs caller-built lookups: from point cloud id to point
		/// guid, and from station cloud id to station position, usually taken from points and
		/// stations already fetched.
		/// </summary>
		StationPointThresholdsDto Map(
			ReadStationPointThresholdsDto src,
			Dictionary<
			int, //Point cloud object id
			string //Point 4D guid
			> existingMonitoringPoints,
			Dictionary<
			long, //Station cloud object id
			double //Station position
			> existingStations
			);



		MonitoringPointThresholdDto Map(ReadPointThresholdsDto src);

		MonitoringPointDto Map(ReadCoordinateDto src);
		MonitoringObjectLinkDto Map(ReadMonitoringObjectLinkDto src);
		ReadonlyMonitoringPointDto Map(ReadPointDto src);
	}
}
