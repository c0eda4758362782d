/*
 * Pushes a local project's monitoring data to its linked cloud project in a fixed order: project
 * settings, point deletions, point create/update, thresholds, object deletions, tunnel and station
 * objects, station point thresholds, and a final call to DeleteMonitoringObjectFromCloud for
 * objects without a cloud id. Later stages reuse what earlier ones produce: the created point DTOs
 * and the station list feed the station-threshold stage. A shared TelemetryRequestBuilder times
 * each stage between Start and Stop calls and is always sent in the finally block. Cancellation is
 * polled between stages and ends the method by returning, not by throwing.
 */
using Brimeto.Sdk.Interfaces.Classes.Document;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib.Helpers;

namespace Brimeto.Vce.Services.Monitoring
{
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
        public async Task SynchronizeMonitoringProjectWithCloud(
            Project project,
            CancellationToken cancellationToken,
            Func<string, Task> updateProgressCallback)
        {
            IMonitoringPointsCollection monitoringPointsCollection;
            IMonitoringObjectsCollection monitoringObjectsCollection;
            List<MonitoringPointDto> createdOrUpdatedMonitoringPoints;
            IEnumerable<ITunnelMonitoringObject> tunnels;
            IEnumerable<TunnelMonitoringObjectDto> createdTunnels;
            List<TunnelStationDto> createdStations;
            IMonitoringProjectSettings monitoringProjectSettings;

            // The request name is BreadcrumbPrefix, a dot, then this method's name. Only the major
            // and minor version parts are reported, so product version 3.5.2 is sent as "3.5".
            TelemetryRequestBuilder telemetryRequestBuilder = new TelemetryRequestBuilder(BreadcrumbPrefix + "." + nameof(SynchronizeMonitoringProjectWithCloud), productInfoModel.ProductShortName,
            $"{productInfoModel.ProductVersion.Major}.{productInfoModel.ProductVersion.Minor}");

            try
            {
                telemetryRequestBuilder.Start();
                IMonitoringProject monitoringProject = monitoringProjectService.FindMonitoringProject(project);

                // Only projects linked to a cloud project are synchronized. When the id is null
                // nothing is sent, StopSuccess is never called, and the finally block still sends
                // the telemetry.
                if (monitoringProject.BrimetoConnectProjectId != null)
                {
                    // Either collection may be null, and each stage that uses one tests for null
                    // first.
                    monitoringPointsCollection = monitoringPointsCollectionService.Find(project);
                    monitoringObjectsCollection = monitoringObjectsCollectionService.Find(project);

                    //Synchronize monitoring project settings
                    monitoringProjectSettings = monitoringSettingsService.GetMonitoringProjectSetting(project);
                    if (monitoringProjectSettings != null)
                    {
                        // An early return here or at any later cancellation check leaves the
                        // current stage's Stop and StopSuccess uncalled. The finally block still
                        // runs.
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        await SetMonitoringProjectSettings(
                            monitoringProject.BrimetoConnectProjectId, monitoringProjectSettings, cancellationToken, updateProgressCallback);
                    }

                    // Both deletion stages run before points are created or updated. They only run
                    // when their id lists are non-empty.
                    if (monitoringPointsCollection != null && monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch.Any())
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.DeleteEpochFromCloud);
                        await DeleteEpochFromCloudAsync(
                            monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch, monitoringProject.MonitoringEpochUtc, monitoringProject.BrimetoConnectProjectId, cancellationToken, updateProgressCallback);
                        telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.DeleteEpochFromCloud);
                    }

                    if (monitoringPointsCollection != null && monitoringPointsCollection.MembersPointCloudIdsToDeleteCompletly.Any())
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.DeletePointFromCloud);
                        await DeletePointFromCloudAsync(
                            monitoringPointsCollection.MembersPointCloudIdsToDeleteCompletly, monitoringProject.BrimetoConnectProjectId, cancellationToken, updateProgressCallback);
                        telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.DeletePointFromCloud);
                    }

                    //Synchronize Monitoring points with cloud
                    createdOrUpdatedMonitoringPoints = new List<MonitoringPointDto>();

                    if (monitoringPointsCollection != null)
                    {
                        telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.CreateMonitoringPointsAsync);
                        // The points are cut into groups by Split using
                        // MAX_NUMBER_OF_MONITORING_POINTS_CREATE_AT_SINGLE_REQUEST. Each group
                        // goes to the cloud in its own awaited call, one after another, and the
                        // results are appended in order. If Split yields three groups and
                        // cancellation is seen before the second, the method returns after one
                        // request.
                        IEnumerable<IMonitoringPoint>[] monitoringPoints = monitoringPointsCollection.MonitoringPoints.ToArray().Split(MAX_NUMBER_OF_MONITORING_POINTS_CREATE_AT_SINGLE_REQUEST).ToArray();
                        for (int i = 0; i < monitoringPoints.Count(); i++)
                        {
                            if (cancellationToken.IsCancellationRequested)
                                return;
                            IEnumerable<MonitoringPointDto> createdMonitoringPoints =
                            await CreateOrUpdateMonitoringPointsInCloudAsync(project, monitoringProject, monitoringPoints[i], cancellationToken, updateProgressCallback);

                            // These DTOs are kept because the station-threshold stage needs the
                            // cloud id paired with each local point id.
                            createdOrUpdatedMonitoringPoints.AddRange(createdMonitoringPoints);
                        }
                        telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.CreateMonitoringPointsAsync);
                    }

                    //Synchronize thresholds with cloud
                    if (cancellationToken.IsCancellationRequested)
                        return;
                    if (monitoringPointsCollection != null)
                    {
                        telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.SyncThresholdsWithCloudAsync);
                        // Thresholds are synchronized only after every point group has been
                        // created or updated.
                        await SyncThresholdsWithCloudAsync(
                            monitoringProject, monitoringPointsCollection, cancellationToken, updateProgressCallback);
                        telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.SyncThresholdsWithCloudAsync);
                    }

                    if (monitoringObjectsCollection != null && monitoringObjectsCollection.ObjectCloudIdsToDelete.Any())
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.DeleteObjectsFromCloud);
                        // DeleteMonitoringObjectFromCloud is called for each id in
                        // ObjectCloudIdsToDelete. The tasks are handed to ParallelForEachAsync
                        // with the argument 6, the same one used by every parallel call here.
                        await monitoringObjectsCollection.ObjectCloudIdsToDelete.Select(unlink => DeleteMonitoringObjectFromCloud(unlink)).ParallelForEachAsync(unlink => unlink, 6);
                        telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.DeleteObjectsFromCloud);
                    }

                    //Synchronize Monitoring objects
                    createdStations = new List<TunnelStationDto>();

                    if (monitoringObjectsCollection != null)
                    {
                        if (cancellationToken.IsCancellationRequested)
                            return;
                        telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.SynchronizeMonitoringObject);
                        // OfType is lazy, so this filter is evaluated again each time tunnels is
                        // enumerated below.
                        tunnels = monitoringObjectsCollection.Members.OfType<ITunnelMonitoringObject>();

                        // Only tunnels with no MonitoringCloudObjectId are created. Tunnels that
                        // already have one are not sent in this step.
                        createdTunnels = await tunnels.Where(tunnel => !tunnel.MonitoringCloudObjectId.HasValue).ParallelForEachAsync(async tunnel =>
                        {
                            return await CreateOrUpdateMonitoringObjectAsync(monitoringProject, tunnel, cancellationToken, updateProgressCallback);
                        }, 6);

                        // Every tunnel is visited, including those just created. Tunnels are
                        // handled one after another, and the stations of a single tunnel are
                        // created in parallel.
                        foreach (ITunnelMonitoringObject tunnel in tunnels)
                        {
                            IEnumerable<IStationMonitoringObject> stations = tunnel.ChildrenObjects.OfType<IStationMonitoringObject>();
                            IEnumerable<TunnelStationMonitoringObjectDto> createdStationsOfTunnel =
                                await stations.Where(station => !station.MonitoringCloudObjectId.HasValue).ParallelForEachAsync(station =>
                                CreateOrUpdateMonitoringObjectAsync(monitoringProject, tunnel, station, cancellationToken, updateProgressCallback), 6);

                            // The list combines newly created stations with stations whose
                            // MonitoringCloudObjectId has a value when the next line runs. For a
                            // tunnel with five stations, two without a cloud id, the two created
                            // DTOs plus the three linked stations give five entries.
                            createdStations.AddRange(createdStationsOfTunnel.Select(CreateTunnelStationDtoFromTunnelStationMonitoringObjectDto));
                            createdStations.AddRange(stations.Where(s => s.MonitoringCloudObjectId.HasValue).Select(CreateTunnelStationDtoFromTunnelStationMonitoringObjectDto));

                            if (cancellationToken.IsCancellationRequested)
                                return;
                            // UnlinkMonitoringObjectWithStationRtkDevice is called for every
                            // station of the tunnel, whether it was created now or was already
                            // linked.
                            await stations.Select(s => UnlinkMonitoringObjectWithStationRtkDevice(s)).ParallelForEachAsync(link => link, 6);
                        }

                        telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.SynchronizeMonitoringObject);
                    }

                    //Synchronize Station PointThreshold
                    telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.SyncStationPointThresholdsWithCloudAsync);
                    // This stage must follow both point and station synchronization because it
                    // consumes their results. Points are reduced to ReadonlyMonitoringPointDto
                    // holding only the cloud id and the local point id. Both lists are empty when
                    // their collection was null.
                    await SyncStationPointThresholdsWithCloudAsync(
                        monitoringProject, monitoringPointsCollection,
                        createdOrUpdatedMonitoringPoints.Select(mp => new ReadonlyMonitoringPointDto { MonitoringCloudPointId = mp.MonitoringCloudPointId, PointId = mp.PointId }), createdStations, cancellationToken, updateProgressCallback);
                    telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.SyncStationPointThresholdsWithCloudAsync);

                    if (cancellationToken.IsCancellationRequested)
                        return;
                    if (monitoringObjectsCollection != null)
                    {
                        telemetryRequestBuilder.Start(TelemetryBreadcrumbPostfix.DeleteMonitoringObjectFromCloud);
                        // Only members whose MonitoringCloudObjectId has no value are selected
                        // here. The Select is lazy, so each DeleteMonitoringObjectFromCloud call
                        // starts only when ParallelForEachAsync enumerates it.
                        IEnumerable<Task> unlinkTasks = monitoringObjectsCollection.Members.Where(monitoringObject => !monitoringObject.MonitoringCloudObjectId.HasValue)
                                                                                    .Select(monitoringObject => DeleteMonitoringObjectFromCloud(monitoringObject));

                        await unlinkTasks.ParallelForEachAsync(unlink => unlink, 6);

                        telemetryRequestBuilder.Stop(TelemetryBreadcrumbPostfix.DeleteMonitoringObjectFromCloud);
                    }
                    // Success is recorded only when every stage ran without cancellation or
                    // exception.
                    telemetryRequestBuilder.StopSuccess();
                }
            }
            catch (Exception ex)
            {
                // The exception type name goes into the message, and the exception's Message is
                // passed as a separate argument.
                telemetryRequestBuilder.StopError($"Error ocurred {ex.GetType().Name}, error: ", ex.Message);
                // A bare throw rethrows the original exception with its stack trace, after the
                // error has been recorded.
                throw;
            }
            finally
            {
                // Telemetry is sent on success, on failure and on every early return, including
                // the case of a project with no cloud id.
                await SendTelemetryAsync(telemetryRequestBuilder);
            }
        }
    }
}
