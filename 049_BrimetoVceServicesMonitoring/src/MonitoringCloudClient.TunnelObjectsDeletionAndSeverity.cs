/*
 * Wraps a monitoring client for one project, covering tunnel and tunnel-station object reads,
 * point deletions and displacement severity evaluation. Each async method follows the same path:
 * it substitutes a default progress sink built from the cancellation token when none is given,
 * fetches a token from the authenticator, and awaits the matching client call. An ApiCallException
 * from that call is logged, then replaced by the exception that
 * MonitoringMapper.TranslateException builds, tagged with the calling method's name. The two
 * severity methods run synchronously instead: they map the interface DTOs into client DTOs,
 * evaluate, and map the result back, with no token and no exception translation.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.HttpApiClient;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using MonitoringInterface = Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Services.Monitoring.ProgressEventsImplementations;
using Brimeto.Vce.Utilities.Logger;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudClient : IMonitoringCloudClient
    {

        public async Task<IEnumerable<ReadTunnelObjectDto>> GetTunnelMonitoringObjects(string brimetoConnectProjectId, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            try
            {
                // The client always receives a non-null progress sink, so callers may pass null;
                // the default is tied to the same cancellation token the client call gets.
                progressEvents = progressEvents ?? new ProgressEventsImpl(cancellationToken);

                // The token is fetched again on every call rather than cached here, so each
                // request uses whatever the authenticator currently returns.
                var monitoringObjectsToReturn = await monitoringClient.GetTunnelMonitoringObjects(brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);

                return monitoringObjectsToReturn;
            }
            catch (ApiCallException ex)
            {
                // Only ApiCallException is caught; any other exception, including cancellation,
                // reaches the caller unchanged and unlogged.
                GlobalLogger.Current.LogException(null, ex);
                // The thrown exception is the translated one, and the method name passed in lets
                // the translation identify which operation failed.
                throw MonitoringMapper.TranslateException(ex, nameof(GetTunnelMonitoringObjects));
            }
        }

        public async Task<IEnumerable<ReadTunnelStationObjectDto>> GetTunnelStationsMonitoringObjects(string brimetoConnectProjectId, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            try
            {
                progressEvents = progressEvents ?? new ProgressEventsImpl(cancellationToken);

                var monitoringObjectsToReturn = await monitoringClient.GetTunnelStationMonitoringObjects(brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);

                return monitoringObjectsToReturn;
            }
            catch (ApiCallException ex)
            {
                GlobalLogger.Current.LogException(null, ex);
                throw MonitoringMapper.TranslateException(ex, nameof(GetTunnelStationsMonitoringObjects));
            }
        }

        #region DisplacementEvaluator

        /// <summary>
        /// Removes points in the project that have no observations; the selection criterion is
        /// applied by the client, and nothing from this wrapper limits which points qualify.
        /// </summary>
        public async Task DeleteAllPointsWithoutObservationsAsync(string brimetoConnectProjectId, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            try
            {
                progressEvents = progressEvents ?? new ProgressEventsImpl(cancellationToken);
                await monitoringClient.DeleteAllPointsWithoutObservationsAsync(brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
            }
            catch (ApiCallException ex)
            {
                GlobalLogger.Current.LogException(null, ex);
                throw MonitoringMapper.TranslateException(ex, nameof(DeleteAllPointsWithoutObservationsAsync));
            }
        }

        public async Task DeleteMonitoringPointsAsync(IEnumerable<string> pointIdsToDelete, DateTime epochTimeUtc, string brimetoConnectProjectId, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            try
            {
                progressEvents = progressEvents ?? new ProgressEventsImpl(cancellationToken);
                // Enumerable.Select is lazy, so the delete DTOs are created only as the client
                // enumerates them, and each one carries the same epochTimeUtc. For example, ids
                // "A" and "B" become two DTOs that share one timestamp. A null pointIdsToDelete
                // makes Select throw ArgumentNullException before the client is called, and that
                // exception is not translated.
                await monitoringClient.DeleteCoordinatesAsync(System.Linq.Enumerable.Select(pointIdsToDelete, id => new DeleteCoordinatesDto { PointId = id, TimeStampUTC = epochTimeUtc }), brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
            }
            catch (ApiCallException ex)
            {
                GlobalLogger.Current.LogException(null, ex);
                throw MonitoringMapper.TranslateException(ex, nameof(DeleteMonitoringPointsAsync));
            }
        }

        /// <summary>
        /// This overload deletes by integer ids and takes no timestamp, unlike
        /// DeleteMonitoringPointsAsync, which deletes coordinates by string point id at a given
        /// epoch.
        /// </summary>
        public async Task DeleteMonitoringPoints(IEnumerable<int> pointCloudIdsToDelete, string brimetoConnectProjectId, CancellationToken cancellationToken = default, IProgressEvents progressEvents = null)
        {
            try
            {
                progressEvents = progressEvents ?? new ProgressEventsImpl(cancellationToken);
                // The id collection is passed through as is, so any empty or duplicate ids are
                // left for the client to handle.
                await monitoringClient.DeletePointAsync(pointCloudIdsToDelete, brimetoConnectProjectId, authenticator.GetToken(), cancellationToken, progressEvents);
            }
            catch (ApiCallException ex)
            {
                GlobalLogger.Current.LogException(null, ex);
                throw MonitoringMapper.TranslateException(ex, nameof(DeleteMonitoringPoints));
            }
        }

        public MonitoringInterface.DTO.MonitoringPointDisplacementSeveritiesDto EvaluateSeverity(
            MonitoringInterface.DTO.MonitoringPointDisplacementDto displacement,
            MonitoringInterface.DTO.MonitoringPointThresholdDto threshold)
        {
            // Both inputs are mapped before evaluation, so an exception from a mapping method
            // surfaces before the client is reached.
            ReadDisplacementDto monitoringDisplacement = MapReadDisplacement(displacement);
            ReadPointThresholdsDto monitoringThreshold = MapReadPointThresholds(threshold);

            // No try/catch wraps this call, so an ApiCallException from Evaluate propagates
            // untranslated, unlike in the async methods.
            ReadDisplacementSeverityDto monitoringSeverities = monitoringClient.Evaluate(monitoringDisplacement, monitoringThreshold);

            return MapDisplacementSeverities(monitoringSeverities);
        }

        public MonitoringInterface.DTO.StationPointDisplacementSeveritiesDto EvaluateStationSeverity(MonitoringInterface.DTO.StationPointDisplacementDto displacement,
                                                                                                     MonitoringInterface.DTO.StationPointThresholdsDto threshold)
        {
            // This mirrors EvaluateSeverity for station displacements, with its own mapping
            // methods and its own client evaluation call.
            ReadStationDisplacementDto monitoringDisplacement = MapReadStationDisplacement(displacement);
            ReadStationPointThresholdsDto monitoringThreshold = MapStationPointThresholds(threshold);

            ReadStationDisplacementSeverityDto monitoringSeverities = monitoringClient.EvaluateStationDisplacementServerity(monitoringDisplacement, monitoringThreshold);

            // The client severity result is mapped back so that callers only deal with the
            // interface DTO types.
            return MapStationDisplacementSeverities(monitoringSeverities);
        }

        #region Meta data

        #endregion

        #endregion
    }
}
