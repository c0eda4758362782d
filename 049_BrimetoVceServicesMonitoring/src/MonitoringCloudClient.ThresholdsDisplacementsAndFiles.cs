/*
 * Forwards monitoring-cloud requests for thresholds, displacements, telemetry, epoch files and
 * report logos to the shared monitoringClient, fetching a fresh value from
 * authenticator.GetToken() on each call. Before sending, threshold sets are converted from this
 * service's DTOs into the client library's create shapes. The private and internal helpers map
 * between the two DTO families for read models, displacements and severity results. Cancellation
 * tokens and optional progress events are passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Data.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {
        /// <summary>
        /// Each station-point threshold set is converted by MapCreateStationPointThresholds and all
        /// are sent in a single call. A null input returns an empty array without contacting the
        /// service, while an empty sequence is still sent. Select is lazy, so mapping runs only
        /// when monitoringClient enumerates the sequence. A null cloud point or object id therefore
        /// throws at that moment rather than before the call starts.
        /// </summary>
        public async Task<IEnumerable<ReadStationPointThresholdsDto>> CreateOrUpdateStationPointThresholdsAsync(IEnumerable<StationPointThresholdsDto> thresholds, 
                                                                                                                 string brimetoConnectProjectId,
                                                                                                                 CancellationToken cancellationToken = default,
                                                                                                                 IProgressEvents progressEvents = null)
        {
            if (thresholds is null)
                return Array.Empty<ReadStationPointThresholdsDto>();

            return await monitoringClient.CreateOrUpdateStationThresholds(thresholds.Select(MapCreateStationPointThresholds), brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        /// <summary>
        /// Point thresholds follow the same path as station thresholds: a null input gives an empty
        /// result and nothing is sent. Otherwise each item is mapped lazily by
        /// MapCreatePointThresholds. That mapper reads no nullable .Value, so a missing cloud point
        /// id is passed through as it is.
        /// </summary>
        public async Task<IEnumerable<ReadPointThresholdsDto>> CreateOrUpdateThresholdsAsync(IEnumerable<MonitoringPointThresholdDto> thresholds, 
                                                                                              string brimetoConnectProjectId,
                                                                                              CancellationToken cancellationToken = default,
                                                                                              IProgressEvents progressEvents = null)
        {
            if (thresholds is null)
                return Array.Empty<ReadPointThresholdsDto>();

            return await monitoringClient.CreateOrUpdateThresholds(thresholds.Select(MapCreatePointThresholds), brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
        }

        /// <summary>
        /// The reply is copied into an array so callers get a materialized collection. A null reply
        /// becomes an empty sequence instead of null.
        /// </summary>
        public async Task<IEnumerable<ReadDisplacementDto>> GetDisplacementsAsync(DateTime timestamp, 
                                                                                  string brimetoConnectProjectId,
                                                                                  CancellationToken cancellationToken = default,
                                                                                  IProgressEvents progressEvents = null)
            => (await monitoringClient.GetDisplacementsAsync(timestamp, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents))?.ToArray() ?? Enumerable.Empty<ReadDisplacementDto>();

        /// <summary>
        /// Returns whatever byte array GetDisplacementReportAsync produces for the same parameters
        /// and project. This method fetches no token itself.
        /// </summary>
        public async Task<byte[]> GetDisplacementPdfReportAsync(MonitoringDisplacementReportParametersDto parameters, 
                                                                string brimetoConnectProjectId,
                                                                CancellationToken cancellationToken = default,
                                                                IProgressEvents progressEvents = null)
            => await GetDisplacementReportAsync(parameters, brimetoConnectProjectId, cancellationToken, progressEvents);

        /// <summary>
        /// Unlike the other calls, telemetry takes no project id and no progress events; only the
        /// token and the cancellation token go along with the payload.
        /// </summary>
        public async Task SendTelemetry(IEnumerable<TelemetryRequestDto> telemetry, CancellationToken cancellationToken = default) 
            => await monitoringClient.SendTelemetryRequest(telemetry, authenticator.GetToken(), cancellationToken);

        /// <summary>
        /// Builds the read view of a station threshold set. MonitoringObjectId is read with .Value,
        /// so a null MonitoringCloudObjectId throws InvalidOperationException. Each of the three
        /// axes becomes null when its source threshold is null.
        /// </summary>
        private ReadStationPointThresholdsDto MapStationPointThresholds(StationPointThresholdsDto thresholds) => new ReadStationPointThresholdsDto
        {
            Offset = MapReadStationThreshold(thresholds.Offset),
            Station = MapReadStationThreshold(thresholds.Station),
            Vertical = MapReadStationThreshold(thresholds.Vertical),
            MonitoringObjectId = thresholds.MonitoringCloudObjectId.Value
        };

        /// <summary>
        /// Copies all five point axes through MapReadPointThreshold and keeps both identifiers:
        /// PointId, plus the cloud id as SensorId.
        /// </summary>
        private ReadPointThresholdsDto MapReadPointThresholds(MonitoringPointThresholdDto thresholds) => new ReadPointThresholdsDto
        {
            Easting = MapReadPointThreshold(thresholds.Easting),
            Elevation = MapReadPointThreshold(thresholds.Elevation),
            Northing = MapReadPointThreshold(thresholds.Northing),
            _2D = MapReadPointThreshold(thresholds._2D),
            _3D = MapReadPointThreshold(thresholds._3D),
            PointId = thresholds.PointId,
            SensorId = thresholds.MonitoringCloudPointId
        };

        /// <summary>
        /// The create shape carries no PointId, so SensorId, taken from MonitoringCloudPointId, is
        /// the only identifier sent for the point.
        /// </summary>
        private CreatePointThresholdDto MapCreatePointThresholds(MonitoringPointThresholdDto thresholds) => new CreatePointThresholdDto
        {
            Easting = MapCreatePointThreshold(thresholds.Easting),
            Elevation = MapCreatePointThreshold(thresholds.Elevation),
            Northing = MapCreatePointThreshold(thresholds.Northing),
            _2D = MapCreatePointThreshold(thresholds._2D),
            _3D = MapCreatePointThreshold(thresholds._3D),
            SensorId = thresholds.MonitoringCloudPointId
        };

        /// <summary>
        /// Both SensorId and MonitoringObjectId are required here: either nullable id being null
        /// throws InvalidOperationException when this mapper runs.
        /// </summary>
        private CreateStationPointThresholdDto MapCreateStationPointThresholds(StationPointThresholdsDto thresholds) => new CreateStationPointThresholdDto
        {
            Offset = MapCreateStationThreshold(thresholds.Offset),
            Station = MapCreateStationThreshold(thresholds.Station),
            Vertical = MapCreateStationThreshold(thresholds.Vertical),
            SensorId = thresholds.MonitoringCloudPointId.Value,
            MonitoringObjectId = thresholds.MonitoringCloudObjectId.Value
        };

        /// <summary>
        /// Straight field copy in which the cloud object id becomes StationId. The three
        /// displacement components are not transformed.
        /// </summary>
        private ReadStationDisplacementDto MapReadStationDisplacement(StationPointDisplacementDto displacement) => new ReadStationDisplacementDto
        {
            Offset = displacement.Offset,
            Station = displacement.Station,
            Vertical = displacement.Vertical,
            StationId = displacement.MonitoringCloudObjectId
        };

        /// <summary>
        /// Values are copied unchanged, including ReferenceDateUtc, which lands in
        /// ReferenceDateUTC. The cloud point id becomes SensorId alongside the local PointId.
        /// </summary>
        private ReadDisplacementDto MapReadDisplacement(MonitoringPointDisplacementDto displacement) => new ReadDisplacementDto
        {
            Delta2D = displacement.Delta2D,
            Delta3D = displacement.Delta3D,
            DeltaEasting = displacement.DeltaEasting,
            DeltaElevation = displacement.DeltaElevation,
            DeltaNorthing = displacement.DeltaNorthing,
            SensorId = displacement.MonitoringCloudPointId,
            PointId = displacement.PointId,
            ReferenceDateUTC = displacement.ReferenceDateUtc
        };

        /// <summary>
        /// Each severity level is narrowed with an explicit ushort cast, which in an unchecked
        /// context wraps out-of-range numeric values instead of throwing. EvaluationTimestamp is
        /// the UTC time at which this mapping runs, not a time taken from the severity record.
        /// </summary>
        private MonitoringPointDisplacementSeveritiesDto MapDisplacementSeverities(ReadDisplacementSeverityDto severity) => new MonitoringPointDisplacementSeveritiesDto
        {
            Easting = (ushort)severity.Easting,
            Elevation = (ushort)severity.Elevation,
            EvaluationTimestamp = DateTime.UtcNow,
            Max = (ushort)severity.Max,
            Northing = (ushort)severity.Northing,
            PointId = severity.PointId,
            _2D = (ushort)severity._2D,
            _3D = (ushort)severity._3D
        };

        /// <summary>
        /// Station counterpart of the point severity mapping: the same ushort casts and the same
        /// mapping-time UTC timestamp. StationId is stored as StationCloudId.
        /// </summary>
        private StationPointDisplacementSeveritiesDto MapStationDisplacementSeverities(ReadStationDisplacementSeverityDto severity) => new StationPointDisplacementSeveritiesDto
        {
            Offset = (ushort)severity.Offset,
            Station = (ushort)severity.Station,
            EvaluationTimestamp = DateTime.UtcNow,
            Max = (ushort)severity.Max,
            Vertical = (ushort)severity.Vertical,
            StationCloudId = severity.StationId
        };
        /// <summary>
        /// Returns null for a null threshold so that an absent axis stays absent in the result
        /// instead of becoming an empty threshold. Otherwise it copies the compare expression, the
        /// disabled flag and the four yellow and red limits field by field.
        /// </summary>
        internal static ReadThresholdDto MapReadStationThreshold(MonitoringThresholdDto threshold) => !(threshold is null) ? new ReadThresholdDto
        {
            CompareExpression = threshold.CompareExpression,
            Disabled = threshold.Disabled,
            LowerRed = threshold.LowerRed,
            LowerYellow = threshold.LowerYellow,
            Red = threshold.Red,
            Yellow = threshold.Yellow
        } : null;
        /// <summary>
        /// Same copy as the station read mapper, used for the point axes. A null input gives null.
        /// </summary>
        internal static ReadThresholdDto MapReadPointThreshold(MonitoringThresholdDto threshold) => !(threshold is null) ? new ReadThresholdDto
        {
            CompareExpression = threshold.CompareExpression,
            Disabled = threshold.Disabled,
            LowerRed = threshold.LowerRed,
            LowerYellow = threshold.LowerYellow,
            Red = threshold.Red,
            Yellow = threshold.Yellow
        } : null;
        /// <summary>
        /// Produces the create-side threshold type with the same six fields. A null input yields
        /// null, so an unset axis is sent as null.
        /// </summary>
        internal static CreateThresholdDto MapCreatePointThreshold(MonitoringThresholdDto threshold) => !(threshold is null) ? new CreateThresholdDto
        {
            CompareExpression = threshold.CompareExpression,
            Disabled = threshold.Disabled,
            LowerRed = threshold.LowerRed,
            LowerYellow = threshold.LowerYellow,
            Red = threshold.Red,
            Yellow = threshold.Yellow
        } : null;
        /// <summary>
        /// Create-side mapper for the station axes; its body matches MapCreatePointThreshold,
        /// including the null pass-through.
        /// </summary>
        internal static CreateThresholdDto MapCreateStationThreshold(MonitoringThresholdDto threshold) => !(threshold is null) ? new CreateThresholdDto
        {
            CompareExpression = threshold.CompareExpression,
            Disabled = threshold.Disabled,
            LowerRed = threshold.LowerRed,
            LowerYellow = threshold.LowerYellow,
            Red = threshold.Red,
            Yellow = threshold.Yellow
        } : null;
        /// <summary>
        /// Validation is delegated synchronously to monitoringClient without a token or project id,
        /// so it can run before any upload.
        /// </summary>
        public bool IsValidEpochsJson(string epochsJson) => monitoringClient.IsValidEpochsJson(epochsJson);

        /// <summary>
        /// Sends the raw JSON bytes for the project and returns the coordinates reported by the
        /// client. Calling IsValidEpochsJson first is left to the caller.
        /// </summary>
        public async Task<IEnumerable<ReadCoordinateDto>> UploadEpochsFileAsync(byte[] jsonFile, 
                                                                                string brimetoConnectProjectId,
                                                                                CancellationToken cancellationToken = default,
                                                                                IProgressEvents progressEvents = null)
            => await monitoringClient.UploadEpochsFileAsync(jsonFile, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);

        /// <summary>
        /// File name and bytes go to the client's UploadReportLogoFileAsync. The names differ only
        /// on this side of the call.
        /// </summary>
        public async Task UploadDisplacementReportLogoFileAsync(string fileName, 
                                                                byte[] bytesArray,
                                                                string brimetoConnectProjectId,
                                                                CancellationToken cancellationToken = default,
                                                                IProgressEvents progressEvents = null)
            => await monitoringClient.UploadReportLogoFileAsync(fileName, bytesArray, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);

        /// <summary>
        /// Awaits the client's logo fetch for the project. The returned Task carries no value, so
        /// the caller only learns that the call completed or threw.
        /// </summary>
        public async Task GetReportLogoFileAsync(string brimetoConnectProjectId, 
                                                 CancellationToken cancellationToken = default,
                                                 IProgressEvents progressEvents = null)
            => await monitoringClient.GetReportLogoFileAsync(brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
    }
}
