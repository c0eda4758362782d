/*
 * Declares the lower-level remote client: most members are asynchronous, take a project identifier
 * string, an optional CancellationToken and an optional IProgressEvents, and return client-library
 * Read…Dto types that IMonitoringMapper converts. Progress is reported through IProgressEvents
 * here, not through the Action<int, string> callback used by the synchronization service. Three
 * members are synchronous: the two severity evaluators and the epochs JSON check. Points are
 * addressed either by string ids together with an epoch timestamp, or by int cloud ids.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;


namespace Brimeto.Vce.Services.Monitoring.Interfaces
{
	public interface IMonitoringCloudClient
	{
		/// <summary>
		/// Takes no project identifier and no progress events, only a token, and reports
		/// compatibility in a result DTO.
		/// </summary>
		Task<ValidationVersionResultDto> ValidateCyrarexVersionCompatibility(CancellationToken cancellationToken = default);

		/// <summary>
		/// One epoch timestamp covers the whole batch of points. The returned ReadCoordinateDto
		/// items map to MonitoringPointDto.
		/// </summary>
		Task<IEnumerable<ReadCoordinateDto>> CreateOrUpdateMonitoringPointsAsync(
			IEnumerable<IMonitoringPoint> coordinates,
			DateTime epochTimestampUtc,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// The chart URL is built from display settings passed as strings plus an int precision, so
		/// callers must supply matching timezone, unit and culture strings.
		/// </summary>
		Task<string> GetPointChartWebUrlAsync(
			string pointId,
			string timezoneName,
			string linearUnit,
			int decimalPrecission,
			string culture,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<string> GetEpochsManagerWebUrlAsync(
			string timezoneName,
			string linearUnit,
			int decimalPrecission,
			string culture,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);

		/// <summary>
		/// Same nullable time range as the service-level member, but it returns unmapped
		/// ReadCoordinateDto items.
		/// </summary>
		Task<IEnumerable<ReadCoordinateDto>> GetAllPointObservations(
			DateTime? fromUtc,
			DateTime? toUtc,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<IEnumerable<ReadPointDto>> GetPointsAsync(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Deletes by string point ids at one epoch time, whereas DeleteMonitoringPoints below
		/// deletes by int cloud ids with no epoch.
		/// </summary>
		Task DeleteMonitoringPointsAsync(
			IEnumerable<string> pointIdsToDelete,
			DateTime epochTimeUtc,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Returns a Task despite lacking the Async suffix, so it must be awaited like its
		/// neighbours.
		/// </summary>
		Task DeleteMonitoringPoints(
			IEnumerable<int> pointCloudIdsToDelete,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// The returned ReadPointThresholdsDto items map one-to-one to MonitoringPointThresholdDto.
		/// </summary>
		Task<IEnumerable<ReadPointThresholdsDto>> GetLatestThresholdsAsync(
			IEnumerable<string> requestedPointsIds,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);

		/// <summary>
		/// Reads thresholds for a single station by its long id. Mapping the result requires the
		/// point and station lookup dictionaries that IMonitoringMapper's station overload takes.
		/// </summary>
		Task<IEnumerable<ReadStationPointThresholdsDto>> GetStationLatestThresholdsAsync(
			long stationId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Synchronous and given both DTOs directly, so it needs no project identifier, token or
		/// progress events.
		/// </summary>
		MonitoringPointDisplacementSeveritiesDto EvaluateSeverity(
		   MonitoringPointDisplacementDto displacement, MonitoringPointThresholdDto thresholds);

		StationPointDisplacementSeveritiesDto EvaluateStationSeverity(
			StationPointDisplacementDto displacement, StationPointThresholdsDto threshold);

		Task<IEnumerable<ReadPointThresholdsDto>> CreateOrUpdateThresholdsAsync(
			IEnumerable<MonitoringPointThresholdDto> thresholds,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Station thresholds are sent as StationPointThresholdsDto, the same type the mapper
		/// produces from ReadStationPointThresholdsDto.
		/// </summary>
		Task<IEnumerable<ReadStationPointThresholdsDto>> CreateOrUpdateStationPointThresholdsAsync(
			IEnumerable<StationPointThresholdsDto> thresholds,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task DeleteStationPointThresholdsAsync(
			IEnumerable<DeleteStationPointThresholdsDto> thresholdsToDelete,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task DeleteThresholdsAsync(
			IEnumerable<DeletePointThresholdsDto> thresholdsToDelete,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<byte[]> GetDisplacementPdfReportAsync(
			MonitoringDisplacementReportParametersDto parameters,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Identifies a tunnel by name only, while a station in the next member is identified by a
		/// double position under a long parent tunnel id.
		/// </summary>
		Task<ReadTunnelObjectDto> GetOrCreateTunnelMonitoringObject(
			string name,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<ReadTunnelStationObjectDto> GetOrCreateTunnelStationMonitoringObject(
			double position,
			long parentTunnelMonitoringObjectCloudId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task DeleteMonitoringObject(
			long monitoringObjectCloudId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<IEnumerable<ReadMonitoringObjectDto>> GetMonitoringObjects(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<IEnumerable<ReadTunnelObjectDto>> GetTunnelMonitoringObjects(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<IEnumerable<ReadTunnelStationObjectDto>> GetTunnelStationsMonitoringObjects(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Takes the point ids before the object id, which is the reverse of the service-level link
		/// and unlink members, so arguments must not be passed across in the same order.
		/// </summary>
		Task<IEnumerable<ReadMonitoringObjectLinkedPointsDto>> LinkPointsToMonitoringObject(
			IEnumerable<int> cloudSensorIds,
			long monitoringObjectId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task UnlinkPointsFromMonitoringObject(
			IEnumerable<int> cloudSensorIds,
			long monitoringObjectId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task<IEnumerable<ReadMonitoringObjectLinkDto>> GetMonitoringObjectChildren(
			long monitoringObjectCloudId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Takes neither a project identifier nor progress events.
		/// </summary>
		Task SendTelemetry(IEnumerable<TelemetryRequestDto> telemetry, CancellationToken cancellationToken = default);
		/// <summary>
		/// Reads displacements at a single timestamp. The mapper turns each ReadDisplacementDto
		/// into a MonitoringPointDisplacementDto.
		/// </summary>
		Task<IEnumerable<ReadDisplacementDto>> GetDisplacementsAsync(
			DateTime timestamp,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task UploadDisplacementReportLogoFileAsync(
			string fileName,
			byte[] bytesArray,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		Task GetReportLogoFileAsync(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);

		/// <summary>
		/// Checks a JSON string synchronously, while the upload below takes bytes, so converting
		/// between the two is left to the caller.
		/// </summary>
		bool IsValidEpochsJson(string epochsJson);
		Task<IEnumerable<ReadCoordinateDto>> UploadEpochsFileAsync(
			byte[] jsonFile,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
		/// <summary>
		/// Settings travel as a client-specific DTO. IMonitoringMapper converts between it and
		/// IMonitoringProjectSettings or MonitoringProjectSettingsDto.
		/// </summary>
		Task<CYRAREXMonitoringProjectSettingsDto> GetMonitoringProjectSettings(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);

		Task<CYRAREXMonitoringProjectSettingsDto> SetMonitoringProjectSettings(
			string brimetoConnectProjectId,
			CYRAREXMonitoringProjectSettingsDto monitoringProjectSettings,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);

		/// <summary>
		/// Needs only the project identifier and removes matching points in one call.
		/// </summary>
		Task DeleteAllPointsWithoutObservationsAsync(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			IProgressEvents progressEvents = default);
	}
}
