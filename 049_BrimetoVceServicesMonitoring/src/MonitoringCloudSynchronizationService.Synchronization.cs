using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.MonSol.ClientLib.Helpers;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Construction;
using Brimeto.Vce.Services.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
#if FETCH_WITH_OTHER_DATA_MODEL // written against another version: a fetched-data DTO with other members, fetch helpers and project/settings extensions nothing holds; nothing calls these two members
        /// <summary>
        /// Fetches all cloud data for the project in a fixed order: tunnel objects, station
        /// objects, points, displacements, thresholds, object links, then station thresholds. The
        /// first failure stops the rest, so a partly filled DTO is never returned.
        /// </summary>
        public async Task<FetchedMonitoringProjectDataDto> 
            FetchMonitoringProjectDataAsync(
                IProject project, 
                Action<int, string> updateProgressCallback,
                CancellationToken cancellationToken)
        {
            try
            {    
               
                var monitoringProject = project.GetMonitoring();
                      
                var fetchedMonitoringProjectData = new FetchedMonitoringProjectDataDto();

                    // Each step wraps its error in a message naming that step, and the outer catch
                    // wraps it once more. Callers therefore see two wrapper levels, and a
                    // cancellation arrives as a plain Exception with the
                    // OperationCanceledException further down the InnerException chain.
                    try
                    {
                        fetchedMonitoringProjectData.TunnelMonitoringObjects =
                            await GetTunnelMonitoringObjectAsync(monitoringProject, updateProgressCallback, cancellationToken);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Error Fetching TunnelTransitions", exception);
                    }

                    try
                    {
                        fetchedMonitoringProjectData.TunnelStationMonitoringObjects =
                            await GetTunnelStationMonitoringObjectsAsync(monitoringProject, updateProgressCallback, cancellationToken);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Error Fetching StationTransitions", exception);
                    }

                    try
                    {
                        fetchedMonitoringProjectData.MonitoringPoints =
                            await GetMonitoringPointsAsync(monitoringProject, updateProgressCallback, cancellationToken);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Error Fetching MonitoringPoints", exception);
                    }

                    try
                    {
                        fetchedMonitoringProjectData.MonitoringPointDisplacements =
                            await GetMonitoringPointDisplacementsAsync(monitoringProject, updateProgressCallback, cancellationToken);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Error Fetching MonitoringPointDisplacements", exception);
                    }

                    try
                    {
                        fetchedMonitoringProjectData.MonitoringPointThresholds =
                            await GetMonitoringPointThresholdsAsync(monitoringProject, updateProgressCallback, cancellationToken);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Error Fetching MonitoringPointThresholds", exception);
                    }

                    try
                    {
                        fetchedMonitoringProjectData.ObjectLinks =
                            await GetObjectLinksAsync(monitoringProject, updateProgressCallback, cancellationToken);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Error Fetching ObjectLinks", exception);
                    }

                    try
                    {
                        fetchedMonitoringProjectData.StationPointThresholds =
                            await GetStationPointThresholdsAsync(monitoringProject, updateProgressCallback, cancellationToken);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Error Fetching StationPointThresholds", exception);
                    }

                return fetchedMonitoringProjectData;
            }
            catch (Exception exception)
            {
                throw new Exception("Error Fetching MonitoringData", exception);
            }
        }

        public async Task<MonitoringProjectSettingsDto> SynchronizeMonitoringProjectAsync(IMonitoringProject monitoringProject, CancellationToken cancellationToken)
        {
            // Maps the local project to its settings DTO and pushes it under the Brimeto Connect
            // project id. The returned settings are those sent back by the cloud.
            var settingsDto = monitoringProject.Map();
            return await settingsDto.CloudPushAsync(monitoringProject.BrimetoConnectProjectId, cancellationToken);
        }
#endif

        public async Task<IEnumerable<MonitoringPointDto>> SynchronizeMonitoringPointsAsync(IEnumerable<IMonitoringPoint> monitoringPoints, 
            IMonitoringProject monitoringProject,Action<int, string> updateProgressCallback,
            CancellationToken cancellationToken)
        {
            // The caller's callback is attached only for the length of this call and detached in
            // finally, so a later upload never reports into an old callback.
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;
            
            try
            {
                // A null or empty point list skips the cloud call entirely, and the method returns
                // an empty sequence.
                IEnumerable<ReadCoordinateDto> readCoordinateDtos = new List<ReadCoordinateDto>();
                if (monitoringPoints != null && monitoringPoints.Any())
                {
                    readCoordinateDtos = await monitoringCloudClient.CreateOrUpdateMonitoringPointsAsync(monitoringPoints,
                        monitoringProject.MonitoringEpochUtc, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents);
                }
                // Select is deferred, so mapping runs when the caller enumerates the result, after
                // the callback has been detached. The mapper uses no progress, so this order is
                // harmless.
                return readCoordinateDtos.Select(monitoringMapper.Map);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        /// <summary>
        /// Finds or creates the station object under the tunnel object whose cloud id is
        /// parentObjectCloudId. The station is identified by its position.
        /// </summary>
        public async Task<TunnelStationMonitoringObjectDto> SynchronizeTunnelStationMonitoringObjectAsync(
        IStationMonitoringObject monitoringObject,long parentObjectCloudId , string brimetoConnectProjectId,
        Action<int, string> updateProgressCallback,CancellationToken cancellationToken)
        {

            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                var receivedTunnelStationMonitoringObjectDto =
                    await monitoringCloudClient.GetOrCreateTunnelStationMonitoringObject(
                    monitoringObject.Position, parentObjectCloudId, brimetoConnectProjectId,
                    cancellationToken , progressEvents);

                return monitoringMapper.Map(receivedTunnelStationMonitoringObjectDto);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        /// <summary>
        /// Finds or creates a tunnel object by name within the given Brimeto Connect project, so
        /// calling it again with the same name reuses the existing object.
        /// </summary>
        public async Task<TunnelMonitoringObjectDto> SynchronizeTunnelMonitoringObjectAsync(
            string name, string brimetoConnectProjectId, 
            Action<int, string> updateProgressCallback, CancellationToken cancellationToken)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                var receivedTunnelMonitoringObjectDto =
                    await monitoringCloudClient.GetOrCreateTunnelMonitoringObject(name, 
                    brimetoConnectProjectId, cancellationToken, progressEvents);

                return monitoringMapper.Map(receivedTunnelMonitoringObjectDto);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task DeleteMonitoringPointsAsync(IEnumerable<string> pointIdsToDelete, DateTime monitoringEpochToDelete,
           string brimetoConnectProjectId, Action<int, string> updateProgressCallback,CancellationToken cancellationToken)
        {
            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            // An empty id list returns before any cloud call. A null list throws here, because
            // Any() needs a sequence.
            if (!pointIdsToDelete.Any())
            {
                return;
            }

            try
            {
                // Deletes the listed points only for the given measurement epoch. Their
                // observations from other epochs stay in the cloud.
                await monitoringCloudClient.DeleteMonitoringPointsAsync(pointIdsToDelete,
                    monitoringEpochToDelete, brimetoConnectProjectId, cancellationToken, progressEvents);
                // This must run after the epoch delete, because points whose last observation was
                // just removed only become empty at that point. It passes no progress events, so
                // the callback sees progress from the first delete only.
                await monitoringCloudClient.DeleteAllPointsWithoutObservationsAsync(brimetoConnectProjectId, 
                    cancellationToken, null);
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }
        }
    }
}
