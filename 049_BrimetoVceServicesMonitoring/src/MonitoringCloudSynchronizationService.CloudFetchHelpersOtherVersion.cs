/*
 * Private helpers that fetch monitoring data from the cloud client and turn the results into the
 * service's DTOs with monitoringMapper. Every helper follows the same pattern: it creates its own
 * ProgressEvents, attaches the caller's updateProgressCallback, makes the client call, and
 * detaches the callback in a finally block. Tunnels, tunnel stations and thresholds are read per
 * Brimeto Connect project id. Thresholds are fetched per station, using the station ids from
 * tunnels already loaded from the cloud.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.Helpers;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Extensions;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Data.Monitoring.Interfaces.Cloud;
using Brimeto.Vce.Data.Monitoring.Interfaces.Persistence;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Persistence;
using Brimeto.Vce.Services.Interfaces.Monitoring.DTO;
using Brimeto.Vce.Services.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Services.Monitoring.DTO;
using MonitoringCloudClient = Brimeto.MonSol.ClientLib.MonitoringCloudClient;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
        /// <summary>
        /// Gathers the MonitoringCloudObjectId of every station in every tunnel and requests
        /// thresholds for each id through ParallelForEachAsync. The per-station result collections
        /// are then flattened into one sequence and mapped. allExistingMonitoringPointsInCloud is
        /// not read here.
        /// </summary>
        private async Task<IEnumerable<StationPointThresholdsDto>> GetAndMapAllExistingThresholds(
                IMonitoringProject monitoringProject,
                IEnumerable<ReadonlyMonitoringPointDto> allExistingMonitoringPointsInCloud,
                IEnumerable<TunnelWithStationsDto>? allExistingTunnelsFromCloud,
                CancellationToken cancellationToken,
                Action<int, string> updateProgressCallback)
        {
            // A fresh ProgressEvents per call means the callback hears only from this fetch.
            var progressEvents = new Brimeto.MonSol.ClientLib.ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;
            try
            {
                // With no tunnel list there are no station ids to query, so no threshold calls are
                // made.
                if (allExistingTunnelsFromCloud == null)
                {
                    return Enumerable.Empty<StationPointThresholdsDto>();
                }
                var thresholds = await
                    allExistingTunnelsFromCloud.SelectMany(t => t.Stations).Select(s => s.MonitoringCloudObjectId)
                    .ParallelForEachAsync(monitoringCloudObjectId =>
                        monitoringCloudClient.GetThresholdsForMonitoringObject(monitoringCloudObjectId,
                            monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents));
                // Each element of thresholds is itself a collection, one per station, so
                // SelectMany joins them before mapping. Select is lazy, so the mapping runs when
                // the caller enumerates the result, after the finally block has already run.
                return thresholds.SelectMany(r => r).Select(monitoringMapper.Map);
            }
            finally
            {
                // Runs on success, exception or cancellation alike, so the callback stays attached
                // only for the duration of the fetch.
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }
        
        /// <summary>
        /// Reads every tunnel monitoring object of the project and maps each one to a
        /// TunnelMonitoringObjectDto.
        /// </summary>
        private async Task<IEnumerable<TunnelMonitoringObjectDto>> GetAllCloudTunnels(string brimetoConnectProjectId,
            CancellationToken cancellationToken,
            Action<int, string> updateProgressCallback)
        {
            var progressEvents = new Brimeto.MonSol.ClientLib.ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;
            try
            {
                return (await monitoringCloudClient.GetTunnelMonitoringObjects(brimetoConnectProjectId, 
                    cancellationToken, progressEvents)).Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }
        
        /// <summary>
        /// Works like GetAllCloudTunnels but for tunnel station monitoring objects.
        /// </summary>
        private async Task<IEnumerable<TunnelStationMonitoringObjectDto>> GetAllCloudTunnelStations(string brimetoConnectProjectId,
            CancellationToken cancellationToken,
            Action<int, string> updateProgressCallback)
        {
            var progressEvents = new Brimeto.MonSol.ClientLib.ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;
            try
            {
                return (await monitoringCloudClient.GetTunnelStationsMonitoringObjects(brimetoConnectProjectId, 
                    cancellationToken, progressEvents)).Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }
        
        /// <summary>
        /// Sends cloudIds and the target monitoringCloudObjectId to the client's
        /// LinkPointsToMonitoringObject, then maps the returned linked points.
        /// </summary>
        private async Task<IEnumerable<MonitoringObjectLinkedPointDto>> GetAllLinkedPoints(string brimetoConnectProjectId, long monitoringCloudObjectId, IEnumerable<int> cloudIds,
            CancellationToken cancellationToken,
            Action<int, string> updateProgressCallback)
        {
            var progressEvents = new Brimeto.MonSol.ClientLib.ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;
            try
            {
                // An empty id list skips the client call entirely and yields an empty array.
                if (!cloudIds.Any()) 
                {
                    return Array.Empty<MonitoringObjectLinkedPointDto>();
                }
                return (await monitoringCloudClient.LinkPointsToMonitoringObject(cloudIds, monitoringCloudObjectId, 
                    brimetoConnectProjectId, cancellationToken, progressEvents)).Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }
    }
}
