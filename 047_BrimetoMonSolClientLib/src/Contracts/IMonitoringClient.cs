/*
 * Declares the client surface for a monitoring cloud project. It covers displacement reads and
 * severity evaluation, points and coordinate observations, thresholds, tunnel and station objects,
 * project files, reports, settings, telemetry and version checks. Most asynchronous members
 * identify the project by brimetoConnectProjectId and authenticate with bearerToken, and they take
 * an optional CancellationToken and IProgressEvents. SetMonitoringObjectParent takes the
 * monitoring cloud project and tenant ids instead, SendTelemetryRequest takes no project, and
 * ValidateVersion takes only a cancellation token. Evaluate, EvaluateStationDisplacementServerity
 * and IsValidEpochsJson are synchronous.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.ClientLib.Model;

namespace Brimeto.MonSol.ClientLib.Contracts
{
    public interface IMonitoringClient
    {
        /// <summary>
        /// Reads the project's displacements for the given timestamp as ReadDisplacementDto items,
        /// whose delta components are nullable.
        /// </summary>
        Task<IEnumerable<ReadDisplacementDto>> GetDisplacementsAsync(
            DateTime timestamp,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Matches IDisplacementEvaluator.Evaluate in parameters and result; it runs synchronously,
        /// with no project, token or cancellation.
        /// </summary>
        ReadDisplacementSeverityDto Evaluate(ReadDisplacementDto displacement, ReadPointThresholdsDto thresholds);

        /// <summary>
        /// Station counterpart of Evaluate, with the same types as
        /// IDisplacementEvaluator.EvaluateStation, and also synchronous.
        /// </summary>
        ReadStationDisplacementSeverityDto EvaluateStationDisplacementServerity(ReadStationDisplacementDto displacement, ReadStationPointThresholdsDto thresholds);

        /// <summary>
        /// Deletes the project's points that have no observations; the task returns no result.
        /// </summary>
        Task DeleteAllPointsWithoutObservationsAsync(
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Uploads an epochs file given as raw bytes and returns ReadCoordinateDto items.
        /// </summary>
        Task<IEnumerable<ReadCoordinateDto>> UploadEpochsFileAsync(
            byte[] bytesArray,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Synchronous check of whether a JSON string is acceptable epochs content, usable before
        /// the upload call.
        /// </summary>
        bool IsValidEpochsJson(string jsonString);

        /// <summary>
        /// Uploads an access file from raw bytes under the given file name.
        /// </summary>
        Task UploadBrimetoAccessFileAsync(
            string fileName, byte[] bytesArray,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Uploads the project's report logo from raw bytes; the next two members read it back as
        /// file metadata and remove it.
        /// </summary>
        Task UploadReportLogoFileAsync(
            string fileName, byte[] bytesArray,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Returns the logo as a ReadProjectFileDto with id, name, type, creation time and a
        /// download URL, not the bytes.
        /// </summary>
        Task<ReadProjectFileDto> GetReportLogoFileAsync(
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Removes the project's report logo.
        /// </summary>
        Task RemoveReportLogoFileAsync(
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Creates a tunnel monitoring object with the given name and returns it with the long Id
        /// that the station and delete calls take.
        /// </summary>
        Task<ReadTunnelObjectDto> CreateTunnelMonitoringObject(
            string name,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Creates a station object with a numeric position under the tunnel identified by
        /// tunnelObjectId.
        /// </summary>
        Task<ReadTunnelStationObjectDto> CreateTunnelStationMonitoringObject(
            double position,
            long tunnelObjectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Lists the project's monitoring objects, each with its type name and linked points.
        /// </summary>
        Task<IEnumerable<ReadMonitoringObjectDto>> GetMonitoringObjects(
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Lists tunnel objects as ReadTunnelObjectDto with their linked points.
        /// </summary>
        Task<IEnumerable<ReadTunnelObjectDto>> GetTunnelMonitoringObjects(
        string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Lists station objects, each with its Position and linked points.
        /// </summary>
        Task<IEnumerable<ReadTunnelStationObjectDto>> GetTunnelStationMonitoringObjects(
        string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Lists the links whose parent is parentObjectId, each naming the child object and its
        /// type.
        /// </summary>
        Task<IEnumerable<ReadMonitoringObjectLinkDto>> GetMonitoringObjectChildren(
            long parentObjectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Links the points with the given sensor ids to a monitoring object and returns the
        /// resulting links.
        /// </summary>
        Task<IEnumerable<ReadMonitoringObjectLinkedPointsDto>> LinkPointsToMonitoringObject(
            IEnumerable<int> sensorIds,
            long monitoringObjectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Removes links between the given sensor ids and the object; returns nothing.
        /// </summary>
        Task UnlinkPointsFromMonitoringObject(
            IEnumerable<int> sensorIds,
            long monitoringObjectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Sets a parent link between two objects. It names the project by monitoringCloudProjectId
        /// and monitoringCloudTenantId instead of a connect project id, and takes no progress
        /// events.
        /// </summary>
        Task<ReadMonitoringObjectLinkDto> SetMonitoringObjectParent(
            long monitoringObjectId, 
            long parentMonitoringObjectId, 
            int monitoringCloudProjectId,
            string monitoringCloudTenantId, 
            string bearerToken,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes a station object by its id.
        /// </summary>
        Task DeleteStationMonitoringObject(
            long stationObjectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Deletes a tunnel object by its id.
        /// </summary>
        Task DeleteTunnelMonitoringObject(
            long objectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Deletes a monitoring object by id, without a type-specific name.
        /// </summary>
        Task DeleteMonitoringObject(
            long objectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Creates or updates observations from CreateCoordinatesDto items and returns
        /// ReadCoordinateDto items.
        /// </summary>
        Task<IEnumerable<ReadCoordinateDto>> CreateOrUpdateCoordinatesAsync(
            IEnumerable<CreateCoordinatesDto> coordinates,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Reads observations filtered by the nullable fromUtc and toUtc arguments, which come
        /// after bearerToken rather than before the cancellation token alone.
        /// </summary>
        Task<IEnumerable<ReadCoordinateDto>> GetCoordinateObservations(
            string brimetoConnectProjectId,
            string bearerToken,
            DateTime? fromUtc,
            DateTime? toUtc,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Lists the project's points, pairing each PointId with its SensorId, which stays the same
        /// when a point is renamed.
        /// </summary>
        Task<IEnumerable<ReadPointDto>> GetPointsAsync(
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Deletes the observations described by the DeleteCoordinatesDto items.
        /// </summary>
        Task DeleteCoordinatesAsync(
            IEnumerable<DeleteCoordinatesDto> observationsToDelete,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Deletes points by their integer cloud ids.
        /// </summary>
        Task DeletePointAsync(
            IEnumerable<int> pointsCloudIdsToDelete,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Builds a displacement report from CreateDisplacementReportArgs and returns the PDF as a
        /// byte array.
        /// </summary>
        Task<byte[]> GetDisplacementPdfReport(
            CreateDisplacementReportArgs args,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Reads the project settings stored under the CYRAREXMonitoringProject settings type,
        /// which hold vector colors.
        /// </summary>
        Task<CYRAREXMonitoringProjectSettingsDto> GetMonitoringProjectCYRAREXSettings(
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Stores those settings and returns the resulting settings object.
        /// </summary>
        Task<CYRAREXMonitoringProjectSettingsDto> SetMonitoringProjectCYRAREXSettings(
            CYRAREXMonitoringProjectSettingsDto settings,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Sends telemetry records with only a bearer token; no project or progress reporting is
        /// involved.
        /// </summary>
        Task SendTelemetryRequest(
            IEnumerable<TelemetryRequestDto> telemetries,
            string bearerToken,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates or updates per-point thresholds and returns them as ReadPointThresholdsDto, the
        /// type Evaluate accepts.
        /// </summary>
        Task<IEnumerable<ReadPointThresholdsDto>> CreateOrUpdateThresholds(
            IEnumerable<CreatePointThresholdDto> thresholds, 
            string brimetoConnectProjectId, 
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Deletes the point thresholds described by the given items.
        /// </summary>
        Task DeleteThresholds(
            IEnumerable<DeletePointThresholdsDto> thresholdsToDelete,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Deletes station point thresholds, the station counterpart of DeleteThresholds.
        /// </summary>
        Task DeleteStationPointThresholds(
            IEnumerable<DeleteStationPointThresholdsDto> thresholdsToDelete,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Returns the latest point thresholds for the strings in requestedData.
        /// </summary>
        Task<IEnumerable<ReadPointThresholdsDto>> GetLatestThresholdsAsync(
            IEnumerable<string> requestedData,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Returns the thresholds for points under one station object, in the type
        /// EvaluateStationDisplacementServerity accepts.
        /// </summary>
        Task<IEnumerable<ReadStationPointThresholdsDto>> GetStationThresholdsAsync(
            long stationMonitoringObjectId,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Creates or updates station point thresholds and returns them.
        /// </summary>
        Task<IEnumerable<ReadStationPointThresholdsDto>> CreateOrUpdateStationThresholds(
            IEnumerable<CreateStationPointThresholdDto> thresholds,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Checks the client version against the service and returns a status with an optional
        /// expiry; takes no project or bearer token.
        /// </summary>
        Task<ValidationVersionResultDto> ValidateVersion(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get url that can be appended to application host url and used to show FTP push settings.
        /// </summary>
        Task<string> GetFtpPushSettingsWebUrlAsync(
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Get url that can be appended to application host url and used to show point chart.
        /// </summary>
        Task<string> GetPointChartWebUrlAsync(
            string pointName,
            string culture,
            string timezoneName,
            string linearUnit,
            short decimalPrecision,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);

        /// <summary>
        /// Get url that can be appended to application host url and used to show epochs manager.
        /// </summary>
        Task<string> GetEpochsManagerWebUrlAsync(
            string culture,
            string timezoneName,
            string linearUnit,
            short decimalPrecision,
            string brimetoConnectProjectId,
            string bearerToken,
            CancellationToken cancellationToken = default,
            IProgressEvents progressEvents = null);
    }
}
