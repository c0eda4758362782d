/*
 * Fetches one project's monitoring data from the cloud client and maps each result into service
 * DTOs. The data covers point observations, displacement history, latest thresholds, objects,
 * object links and settings. Every method creates its own ProgressEvents, subscribes the caller's
 * callback, and passes that object with the cancellation token into one monitoringCloudClient
 * call. Most methods unsubscribe the callback in a finally block. Results are mapped through
 * monitoringMapper, except displacements, which go through MapDisplacement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
        /// <summary>
        /// The nullable fromUtc and toUtc bounds are passed unchanged to GetAllPointObservations,
        /// so how a null bound is read is up to the client.
        /// </summary>
        public async Task<IEnumerable<MonitoringPointDto>> GetPointsForProject(DateTime? fromUtc, DateTime? toUtc,
            string brimetoConnectProjectId, Action<int, string> updateProgressCallback,
            CancellationToken cancellationToken)
        {
            var progress = new ProgressEvents();
            try
            {
                // Subscribing inside the try means the finally block removes the callback even
                // when the client call throws or is cancelled.
                progress.ProgressChanged += updateProgressCallback;
                var points =
                    await monitoringCloudClient.GetAllPointObservations(fromUtc, toUtc, brimetoConnectProjectId,
                        cancellationToken,
                        progress);

                // Select is lazy, so each observation is mapped only when the caller enumerates
                // the result. By then the finally block has already detached the callback, and any
                // mapping exception surfaces during enumeration rather than here.
                return points.Select(monitoringMapper.Map);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<IEnumerable<MonitoringPointDisplacementDto>> GetAllDisplacementHistoryForProject(
            DateTime timestamp,
            IMonitoringProject monitoringProject, Action<int, string> updateProgressCallback,
            CancellationToken cancellationToken)
        {
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;
            // monitoringProject is dereferenced before the request is made, so a null project
            // throws here without reaching the client.
            var points = await monitoringCloudClient.GetDisplacementsAsync(timestamp, monitoringProject.BrimetoConnectProjectId,
                cancellationToken, progress);
            // MapDisplacement is used instead of monitoringMapper, and it also runs lazily on
            // enumeration.
            return points.Select(MapDisplacement);
        }

        public async Task<IEnumerable<MonitoringPointThresholdDto>> GetLatestThresholds(IEnumerable<string> pointsIds,
            IMonitoringProject monitoringProject, Action<int, string> updateProgressCallback,
            CancellationToken cancellationToken)
        {
            var progress = new ProgressEvents();
            try
            {
                // pointsIds is handed to the client as given, and is not copied or checked here.
                progress.ProgressChanged += updateProgressCallback;
                var points =
                    await monitoringCloudClient.GetLatestThresholdsAsync(pointsIds,
                        monitoringProject.BrimetoConnectProjectId, cancellationToken, progress);

                // Mapping is deferred until enumeration, like the other collection results.
                return points.Select(monitoringMapper.Map);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<IEnumerable<MonitoringObjectDto>> GetObjectsForProject(string brimetoConnectProjectId,
            Action<int, string> updateProgressCallback,
            CancellationToken cancellationToken)
        {
            var progress = new ProgressEvents();
            try
            {
                progress.ProgressChanged += updateProgressCallback;
                var objects =
                    await monitoringCloudClient.GetMonitoringObjects(brimetoConnectProjectId, cancellationToken, progress);

                return objects.Select(monitoringMapper.Map);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<IEnumerable<MonitoringObjectLinkDto>> GetObjectsLinksForProject(long monitoringObjectCloudId,
            string brimetoConnectProjectId,
            Action<int, string> updateProgressCallback, CancellationToken cancellationToken)
        {
            var progress = new ProgressEvents();
            try
            {
                progress.ProgressChanged += updateProgressCallback;
                // Only the children of the object identified by monitoringObjectCloudId within the
                // given project are requested.
                var objectLinks =
                    await monitoringCloudClient.GetMonitoringObjectChildren(monitoringObjectCloudId, brimetoConnectProjectId,
                        cancellationToken, progress);

                return objectLinks.Select(monitoringMapper.Map);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<MonitoringProjectSettingsDto> GetSettingsForProject(string brimetoConnectProjectId,
            Action<int, string> updateProgressCallback, CancellationToken cancellationToken)
        {
            var progress = new ProgressEvents();
            try
            {
                progress.ProgressChanged += updateProgressCallback;
                var settings =
                    await monitoringCloudClient.GetMonitoringProjectSettings(brimetoConnectProjectId, cancellationToken,
                        progress);

                // A null settings result comes back as null instead of being passed to Map, so
                // callers must handle a project without settings.
                return settings != null ? monitoringMapper.Map(settings) : null;
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }
    }
}
