/*
 * Declares the asynchronous operations that move monitoring points, epochs, thresholds, tunnel and
 * station objects, reports and project settings between a local project and a remote project.
 * Every member returns a Task and ends with an optional CancellationToken and an optional
 * Action<int, string> callback that defaults to null, so callers may leave both out. Most members
 * pick the remote project by a string identifier, while the rest take an IProject or
 * IMonitoringProject instead. Points are passed as string point ids in some members and as int
 * cloud ids in others, and objects as long cloud ids, so callers must supply the kind each
 * signature names.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring
{
	/// <summary>
	/// Handles synchronization and communication with the cloud side.
	/// </summary>
	public interface IMonitoringCloudSynchronizationService
	{
		/// <summary>
		/// Needs both the IProject and its IMonitoringProject together with the points, and returns
		/// MonitoringPointDto, the same result type GetAllPointObservations returns.
		/// </summary>
		Task<IEnumerable<MonitoringPointDto>> CreateOrUpdateMonitoringPointsInCloudAsync(
			IProject project,
			IMonitoringProject monitoringProject,
			IEnumerable<IMonitoringPoint> monitoringPoints,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// A tunnel object needs only a name, whereas a station object (next member) needs its
		/// parent's long cloud id, so the parent tunnel's cloud id must be known before its
		/// stations can be created.
		/// </summary>
		Task<TunnelMonitoringObjectDto> CreateTunnelMonitoringObjectInCloudAsync(
			string name,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task<TunnelStationMonitoringObjectDto> CreateTunnelStationMonitoringObjectInCloudAsync(
			IStationMonitoringObject monitoringObject,
			long parentObjectCloudId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Deletes by string point ids at one epoch timestamp, unlike DeletePointFromCloudAsync,
		/// which deletes by int cloud ids and takes no epoch.
		/// </summary>
		Task DeleteEpochFromCloudAsync(
			IEnumerable<string> pointIdsToDelete,
			DateTime monitoringEpochToDelete,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task DeleteObjectFromCloudAsync(
			long monitoringObjectCloudId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task DeletePointFromCloudAsync(
			IEnumerable<int> pointCloudIdsToDelete,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Returns one FetchedMonitoringProjectDataDto that groups tunnels, tunnel stations and all
		/// objects, keyed by an IProject rather than an identifier string.
		/// </summary>
		Task<FetchedMonitoringProjectDataDto> FetchMonitoringDataFromCloudAsync(
			IProject project,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Both range bounds are nullable DateTime values.
		/// </summary>
		Task<IEnumerable<MonitoringPointDto>> GetAllPointObservations(
			DateTime? fromUtc,
			DateTime? toUtc,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// The report comes back as a raw byte array, with its options carried in the parameters
		/// DTO.
		/// </summary>
		Task<byte[]> GetDisplacementPdfReportAsync(
			MonitoringDisplacementReportParametersDto parameters,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Despite the "Ids" in its name, it returns full client-library ReadPointDto items, not
		/// identifiers; IMonitoringMapper turns each one into a ReadonlyMonitoringPointDto.
		/// </summary>
		Task<IEnumerable<ReadPointDto>> GetExistingInCloudPointsIdsAsync(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task<IEnumerable<MonitoringPointThresholdDto>> GetLatestThresholdsFromCloudAsync(
			IMonitoringProject monitoringProject,
			IEnumerable<string> pointIds,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task<IEnumerable<MonitoringObjectLinkDto>> GetMonitoringObjectChildrenFromCloudAsync(
			long monitoringObjectCloudId,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task<IEnumerable<MonitoringObjectDto>> GetMonitoringObjectsFromCloudAsync(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// The caller passes in the cloud points and tunnels with stations it has already fetched,
		/// so both must be loaded before this call.
		/// </summary>
		Task<IEnumerable<StationPointThresholdsDto>> GetStationLatestThresholdsFromCloudAsync(
			IMonitoringProject monitoringProject,
			IEnumerable<ReadonlyMonitoringPointDto> allExistingMonitoringPointsInCloud,
			IEnumerable<TunnelWithStationsDto> allExistingTunnelsFromCloud,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task<IEnumerable<TunnelMonitoringObjectDto>> GetTunnelMonitoringObjectsFromCloudAsync(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		Task<IEnumerable<TunnelStationMonitoringObjectDto>> GetTunnelStationsMonitoringObjectsFromCloudAsync(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Takes the object id first and the point ids second, which is the reverse of the matching
		/// IMonitoringCloudClient members, and returns the linked-point DTOs.
		/// </summary>
		Task<IEnumerable<MonitoringObjectLinkedPointDto>> LinkPointsToMonitoringObjectInCloudAsync(
			long monitoringCloudObjectId,
			IEnumerable<int> cloudIds,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Takes the whole IProject and returns no result.
		/// </summary>
		Task PushMonitoringDataToCloudAsync(
			IProject project,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Station thresholds need the points collection, the cloud points already fetched, and the
		/// tunnel stations, all supplied by the caller.
		/// </summary>
		Task<IEnumerable<StationPointThresholdsDto>> SyncStationPointThresholdsWithCloudAsync(
			IMonitoringProject monitoringProject,
			IMonitoringPointsCollection monitoringPointsCollection,
			IEnumerable<ReadonlyMonitoringPointDto> allExistingMonitoringPointsInCloud,
			IEnumerable<TunnelStationDto> tunnelStations,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Point-level thresholds need only the monitoring project and its points collection,
		/// unlike the station variant above.
		/// </summary>
		Task<IEnumerable<MonitoringPointThresholdDto>> SyncThresholdsWithCloudAsync(
			IMonitoringProject monitoringProject,
			IMonitoringPointsCollection monitoringPointsCollection,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Uses the same argument order as the link member but returns no result.
		/// </summary>
		Task UnlinkPointsFromMonitoringObjectInCloudAsync(
			long monitoringCloudObjectId,
			IEnumerable<int> cloudIds,
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Sets the monitoring project settings.
		/// </summary>
		/// <param name="brimetoConnectProjectId">The brimeto connect project identifier.</param>
		/// <param name="settings">The settings.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <param name="updateProgressCallback">The update progress callback.</param>
		Task<MonitoringProjectSettingsDto> SetMonitoringProjectSettings(
			string brimetoConnectProjectId,
			IMonitoringProjectSettings settings,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
		/// <summary>
		/// Gets the monitoring project settings.
		/// </summary>
		/// <param name="brimetoConnectProjectId">The brimeto connect project identifier.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <param name="updateProgressCallback">The update progress callback.</param>
		Task<MonitoringProjectSettingsDto> GetMonitoringProjectSettings(
			string brimetoConnectProjectId,
			CancellationToken cancellationToken = default,
			Action<int, string> updateProgressCallback = null);
	}
}
