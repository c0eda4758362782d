using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.WriteDataRequest;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Construction;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Extensions;
using System.Reflection;
using Brimeto.Sdk.Monitoring.DataModel;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Services.ScheduledTasks;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    /// Contains operations that maintain tunnels structure and connect to the Brimeto Monitoring cloud
    /// </summary>
    public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
    {
        async public Task<IEnumerable<MonitoringPointThresholdDto>> SyncThresholdsWithCloudAsync(IMonitoringProject monitoringProject, IMonitoringPointsCollection monitoringPointsCollection, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            // Upload chunk size, the number of points per HTTP request.
            const int SyncMaxPointsChunkSize = 100;

            // When the project has no main tunnel, or its link is not a MonitoringObjectLink, the
            // tunnel cloud id falls back to the NewCloudId marker instead of throwing.
            long tunnelMonitoringObjectCloudId = (monitoringProject.MainTunnelMonitoringObject?.MonitoringObjectLink as MonitoringObjectLink)?.CloudId ?? MonitoringObjectLink.NewCloudId;

            var monitoringTunnelObjects =
                from monitoringPoint in monitoringPointsCollection.MonitoringPoints
                where (monitoringPoint.MonitoringObject as ITunnelMonitoringObject) != null
                select (monitoringPoint.MonitoringObject as ITunnelMonitoringObject);
            var monitoringStationsObjects =
                from monitoringPoint in monitoringPointsCollection.MonitoringPoints
                where (monitoringPoint.MonitoringObject as IStationMonitoringObject) != null
                select (monitoringPoint.MonitoringObject as IStationMonitoringObject);

            // Many points share one tunnel or station object, so duplicates are removed before
            // anything is sent. These queries are deferred and are evaluated again each time they
            // are enumerated.
            monitoringTunnelObjects = monitoringTunnelObjects.Distinct();
            monitoringStationsObjects = monitoringStationsObjects.Distinct();

            var monitoringTunnelObjectsModified = monitoringTunnelObjects.Where(to => ((MonitoringObjectLink)to.MonitoringObjectLink).HasChanges);

            var monitoringStationsObjectsModified = monitoringStationsObjects.Where(so => ((MonitoringObjectLink)so.MonitoringObjectLink).HasChanges);

            // A point counts as modified when it has a parent object or its link has changes.
            // OfType keeps only the concrete MonitoringPoint type, which the chunked upload
            // requires.
            var monitoringPointsModified = monitoringPointsCollection.MonitoringPoints.Where(mp => mp.MonitoringObject != null || mp.MonitoringPointLink.HasChanges).OfType<MonitoringPoint.MonitoringPoint>();
            /* for some reason there are points with null monitoring object that have been deleted in the client but the link status is Linked so they do not get deleted in the cloud
             * because they are not included in the query bellow. In this case we should probably log something in the event log, just not to drive the human crazy with unexplainable empty tunnels
             */
            var cloudMappedPoints = monitoringPointsCollection.MonitoringPoints.Where(mp => ((MonitoringObjectLink)mp.MonitoringObjectLink).CloudId != MonitoringObjectLink.NewCloudId || ((MonitoringPointLink)mp.MonitoringPointLink).CloudId != MonitoringPointLink.NewCloudId).OfType<MonitoringPoint.MonitoringPoint>();

            //if cloudMappedPoints don't have parent objects, we need to remove them from cloud
            cloudMappedPoints = cloudMappedPoints.Where(mp => mp.MonitoringPointLink.CloudId != MonitoringPointLink.NewCloudId);

            // Tunnels that already have a cloud id, so they exist in the cloud.
            var cloudMappedTunnels = monitoringTunnelObjects.Where(to => ((MonitoringObjectLink)to.MonitoringObjectLink).CloudId != MonitoringObjectLink.NewCloudId);
            //if cloudMappedTunnels don't have points, we need to remove them from cloud
            var pointsNotLinked = monitoringPointsCollection.MonitoringPoints.Where(mp => mp.MonitoringObject != null && mp.MonitoringPointLink.CloudId == MonitoringObjectLink.NewCloudId).Select(p => p.MonitoringObject).Distinct();
            // A tunnel is left out of the cloud-mapped set while any of its points has no cloud id
            // yet.
            cloudMappedTunnels = cloudMappedTunnels.Where(to => !pointsNotLinked.Contains(to));

            var cloudMappedStations = monitoringStationsObjects.Where(so => ((MonitoringObjectLink)so.MonitoringObjectLink).CloudId != MonitoringObjectLink.NewCloudId);
            // General objects are taken from the collection's own object list, not from the
            // points' parents.
            var cloudMappedGeneralObjects = monitoringPointsCollection.MonitoringObjects.Where(so => ((MonitoringObjectLink)so.MonitoringObjectLink).CloudId != MonitoringObjectLink.NewCloudId);

            var cloudMappedPointsSafe = cloudMappedPoints.Where(mp => ((MonitoringPointLink) mp.MonitoringPointLink).CloudId != MonitoringPointLink.NewCloudId);
     
            IEnumerable<IMonitoringPoint> updatedPoints;
            try
            {
                //upload all new and modified points to cloud in chunks so we did not hit the HTTP request payload limit (50MB)
                updatedPoints = await UploadModifiedPointsChunkedAsync(monitoringProject.TcProject.ID, monitoringPointsModified, SyncMaxPointsChunkSize, cancellationToken, updateProgressCallback).ConfigureAwait(false);
                //update together with new points what we have in the local snapshot
                monitoringMapper.MapCloudPointNumberToCode(updatedPoints, monitoringPointsCollection.MonitoringPoints.Except(cloudMappedPoints).Concat(updatedPoints));
            }
            catch
            {
                // A failed upload does not stop synchronization. With updatedPoints null, the
                // modified points stay in cloudMappedPointsSafe and are handed to the cloud client
                // below.
                updatedPoints = null;
            }

            if (updatedPoints != null)
            {
                // Points that were just uploaded are removed here, so the synchronize call does
                // not send them a second time.
                cloudMappedPointsSafe = cloudMappedPointsSafe.Except(monitoringPointsModified);
            }
            
            // Tunnels, stations, general objects and the remaining cloud-mapped points all go out
            // in one client call. The thresholds it returns are the result of this method.
            var result = await monitoringCloudClient.SynchronizeToCloudAsync(monitoringProject.TcProject.ID,
                monitoringTunnelObjects,
                monitoringTunnelObjectsModified,
                cloudMappedTunnels,
                monitoringStationsObjects,
                monitoringStationsObjectsModified,
                cloudMappedStations,
                tunnelMonitoringObjectCloudId,
                cloudMappedGeneralObjects,
                null,
                cloudMappedPointsSafe,
                cancellationToken,
                updateProgressCallback).ConfigureAwait(false);

            return result;
        }
        /// <summary>
        /// Gets the latest threshold data from the Brimeto cloud for monitoring points.
        /// </summary>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <param name="pointsIds">The points ids.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="updateProgressCallback">The progress callback.</param>
        /// <returns></returns>
        public async Task<IEnumerable<MonitoringPointThresholdDto>> GetLatestThresholdsFromCloudAsync(IMonitoringProject monitoringProject, IEnumerable<string> pointsIds, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var cloudThresholds = await monitoringCloudClient.GetLatestThresholdsFromCloudAsync(monitoringProject.TcProject.ID, pointsIds, cancellationToken, updateProgressCallback);
            return cloudThresholds;
        }
        /// <summary>
        /// Gets the latest station threshold data from the Brimeto cloud for monitoring points.
        /// </summary>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <param name="allExistingMonitoringPointsInCloud">All existing monitoring points in cloud.</param>
        /// <param name="allExistingTunnelsFromCloud">All existing tunnels from cloud.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="updateProgressCallback">The progress callback.</param>
        /// <returns></returns>
        public async Task<IEnumerable<StationPointThresholdsDto>> GetStationLatestThresholdsFromCloudAsync(IMonitoringProject monitoringProject, IEnumerable<ReadonlyMonitoringPointDto> allExistingMonitoringPointsInCloud, IEnumerable<TunnelWithStationsDto> allExistingTunnelsFromCloud, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var cloudStationSurveyThresholds = await monitoringCloudClient.GetStationLatestThresholdsFromCloudAsync(monitoringProject.TcProject.ID, cancellationToken, updateProgressCallback);

            var monitoringStationMonitoringObjects = allExistingTunnelsFromCloud.SelectMany(t => t.Stations);
            var stationMonitoringObjectWithSurveyResult = cloudStationSurveyThresholds.Select(r => r.ConstructionStationId);

            // Stations still carrying the NewCloudId marker, or anything below it, have never been
            // created in the cloud and are skipped.
            var cloudAvailableConstructionStationsIds = monitoringStationMonitoringObjects.Where(s => s.CloudId > MonitoringObjectLink.NewCloudId).Select(s => s.CloudId);

            var commonStationsIds = cloudAvailableConstructionStationsIds.Intersect(stationMonitoringObjectWithSurveyResult);

            // Only thresholds whose construction station also appears among the cloud tunnels'
            // stations with an assigned cloud id are kept.
            return cloudStationSurveyThresholds.Where(r => commonStationsIds.Contains(r.ConstructionStationId));
        }

        private Data.Monitoring.DTO.MonitoringPointDisplacementDto MapDisplacement(MonSol.ClientLib.DTO.ReadDisplacementDto dto)
        {
            return monitoringMapper.Map(dto);
        }

        /// <summary>
        /// Returns a PDF report of the displacement data
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="brimetoConnectProjectId"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="updateProgressCallback"></param>
        /// <returns></returns>
        public Task<byte[]> GetDisplacementPdfReportAsync(MonitoringDisplacementReportParametersDto parameters, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            try
            {
                return monitoringCloudClient.GetDisplacementPdfReportAsync(parameters, brimetoConnectProjectId, cancellationToken, progress);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        /// <summary>
        /// Gets all point observations
        /// </summary>
        /// <param name="fromUtc">The from UTC.</param>
        /// <param name="toUtc">To UTC.</param>
        /// <param name="brimetoConnectProjectId">The brimeto connect project id.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="updateProgressCallback">The progress callback.</param>
        /// <returns></returns>
        public async Task<IEnumerable<MonitoringPointDto>> GetAllPointObservations(DateTime? fromUtc, DateTime? toUtc, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            // Observations are fetched 50 points per request.
            const int pageSize = 50;

            var maxPageNumber = 1;
            var pageNumber = 1;
            var allFetchedPoints = new List<MonitoringPointDto>();

            // At least one request is always made, because the page count is only known from the
            // first response. For example, MaxPageResults of 3 gives requests for pages 1, 2 and
            // 3.
            do
            {
                var points = await monitoringCloudClient.GetAllPointObservations(
                    pageNumber,
                    pageSize,
                    fromUtc,
                    toUtc,
                    brimetoConnectProjectId,
                    cancellationToken,
                    updateProgressCallback);

                // Pages with no results are skipped but do not stop the paging.
                if (points != null && points.HasCurrentPageResults)
                {
                    allFetchedPoints.AddRange(points.CurrentPageResults);
                }

                // A null response sets the page count to 0, which ends the loop after the current
                // page.
                maxPageNumber = points?.MaxPageResults ?? 0;
                pageNumber += 1;
            }
            while (pageNumber <= maxPageNumber);

            return allFetchedPoints;
        }

        /// <summary>
        /// Deletes a monitoring object from the cloud
        /// </summary>
        /// <param name="monitoringObjectCloudId"></param>
        /// <param name="brimetoConnectProjectId"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="updateProgressCallback"></param>
        /// <returns></returns>
        public Task DeleteObjectFromCloudAsync(long monitoringObjectCloudId, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            try
            {
                return monitoringCloudClient.DeleteMonitoringObject(monitoringObjectCloudId,
                    brimetoConnectProjectId,
                    cancellationToken,
                    progress);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        /// <summary>
        /// Deletes a monitoring epoch from the cloud
        /// </summary>
        /// <param name="pointIdsToDelete"></param>
        /// <param name="monitoringEpochToDelete"></param>
        /// <param name="brimetoConnectProjectId"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="updateProgressCallback"></param>
        /// <returns></returns>
        public async Task DeleteEpochFromCloudAsync(IEnumerable<string> pointIdsToDelete, DateTime monitoringEpochToDelete, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            try
            {
                await monitoringCloudClient.DeleteMonitoringEpoch(pointIdsToDelete,
                    monitoringEpochToDelete,
                    brimetoConnectProjectId,
                    cancellationToken,
                    progress);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        /// <summary>
        /// Deletes a monitoring point from the cloud
        /// </summary>
        /// <param name="pointCloudIdsToDelete"></param>
        /// <param name="brimetoConnectProjectId"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="updateProgressCallback"></param>
        /// <returns></returns>
        public Task DeletePointFromCloudAsync(IEnumerable<int> pointCloudIdsToDelete, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            // escaping the call to the cloud in case PintCloudIdsToDelete is empty as it throws an exception
            if (!pointCloudIdsToDelete.Any())
            {
                return Task.CompletedTask;
            }

            try
            {
                return monitoringCloudClient.DeleteMonitoringPoints(pointCloudIdsToDelete,
                    brimetoConnectProjectId,
                    cancellationToken,
                    progress);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        /// <summary>
        /// Gets monitoring object children.
        /// </summary>
        /// <param name="monitoringObjectCloudId">The monitoring object cloud id.</param>
        /// <param name="brimetoConnectProjectId">The brimeto connect project id.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="updateProgressCallback">The progress callback.</param>
        /// <returns></returns>
        public async Task<IEnumerable<MonitoringObjectLinkDto>> GetMonitoringObjectChildrenFromCloudAsync(long monitoringObjectCloudId, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var nodes = await monitoringCloudClient.GetMonitoringObjectChildrenFromCloudAsync(monitoringObjectCloudId, brimetoConnectProjectId, cancellationToken, updateProgressCallback).ConfigureAwait(false);
            // Each cloud node is converted into a link DTO for the caller.
            return nodes.Select(MapNode);
        }
        
        /// <summary>
        /// Fetches the monitoring data from the Brimeto Cloud
        /// </summary>
        /// <param name="project"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="updateProgressCallback"></param>
        /// <returns></returns>
        public async Task<FetchedMonitoringProjectDataDto> FetchMonitoringDataFromCloudAsync(IProject project, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            // Tunnels, stations and points are loaded one after another. Progress is reported at 1
            // before the loading and 100 after it.
            updateProgressCallback?.Invoke(1, "Loading from the Brimeto Cloud");

            var tunnelResult = await monitoringCloudClient.GetTunnelsFromCloudAsync(project.Id, cancellationToken, updateProgressCallback);
            var stationsResult = await monitoringCloudClient.GetStationsFromCloudAsync(project.Id, cancellationToken, updateProgressCallback);
            var pointsResult = await monitoringCloudClient.GetPointsFromCloudAsync(project.Id, cancellationToken, updateProgressCallback);

            updateProgressCallback?.Invoke(100, "Finished loading from the cloud");

            return new FetchedMonitoringProjectDataDto
            {
                Tunnels = tunnelResult,
                Stations = stationsResult,
                MonitoringPoints = pointsResult
            };
        }

        /// <summary>
        /// Push the monitoring data to the Brimeto cloud
        /// </summary>
        /// <param name="project"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="updateProgressCallback"></param>
        /// <returns></returns>
        public async Task PushMonitoringDataToCloudAsync(IProject project, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            // The builder is bound to this project's id, and every push below goes through it.
            var builder = new MonitoringWriteDataRequestBuilder(monitoringCloudClient, project.Id);

            updateProgressCallback?.Invoke(1, "Pushing monitoring data to the cloud");

            await AddMonitoringData(builder, cancellationToken, updateProgressCallback);

            updateProgressCallback?.Invoke(100, "Finished pushing to the cloud");
        }

        private async Task AddMonitoringData(MonitoringWriteDataRequestBuilder builder, CancellationToken cancellationToken, Action<int, string> updateProgressCallback)
        {
            // The modified DTOs are collected as tasks, and deletions may append more tasks to
            // this same list.
            List<Task<IEnumerable<MonitoringObjectLinkedPointDto>>> taskQuery = ModifyContextOperations.GetModifiedDtos(cancellationToken);
            await PerformDeletionAndUpdating(taskQuery, updateProgressCallback);
            // ToArray takes a snapshot of the task list, and ContinueWhenAll reads each Result
            // only after every task in that snapshot has finished.
            IEnumerable<MonitoringObjectLinkedPointDto>[] namedPoints = await Task.Factory.ContinueWhenAll(taskQuery.ToArray(), tasks => tasks.Select(task => task.Result).ToArray());
            // The same point can come from more than one task, so duplicates are removed before
            // the points are added to the builder.
            IEnumerable<MonitoringObjectLinkedPointDto> monitoringObjectLinkedPointDtos = namedPoints.SelectMany(dto => dto).Distinct();
            builder.AddPoints(monitoringObjectLinkedPointDtos);

            // The progress percentages 30, 60, 70, 80 and 90 mark the stages of the push in order.
            await WithProgress(updateProgressCallback, 60, () => monitoringCloudClient.PushTunnelsToTheCloudAsync(builder, cancellationToken));

            await WithProgress(updateProgressCallback, 70, () => monitoringCloudClient.PushStationsToTheCloudAsync(builder, cancellationToken));

            await WithProgress(updateProgressCallback, 80, async () =>
            {
                // Points are pushed 100 per request. For example, 250 points give requests at
                // offsets 0, 100 and 200, the last one holding 50 points.
                for (int i = 0; i < builder.Points.Count(); i += 100)
                {
                    // Each chunk gets a fresh builder initialised from the main one, so a request
                    // carries only its own slice of points and not the full set.
                    var tempBuilder = MonitoringWriteDataRequestBuilder.InitFrom(builder);
                    tempBuilder.AddPoints(monitoringObjectLinkedPointDtos.Skip(i).Take(100));
                    await monitoringCloudClient.PushPointsToTheCloudAsync(tempBuilder, cancellationToken);
                }
            });

            await WithProgress(updateProgressCallback, 90, () => PushDataAvailableForDeletion(cancellationToken));
        }

        private async Task PushDataAvailableForDeletion(CancellationToken cancellationToken) => await monitoringCloudClient.UpdateMonitoringObjectsIsDeletedFlag(ModifyContextOperations.GetRemovedFromCloudDtos(cancellationToken));

        private Task PerformDeletionAndUpdating(List<Task<IEnumerable<MonitoringObjectLinkedPointDto>>> taskQuery, Action<int, string> updateProgressCallback)
        {
            // When there are no deleted general objects, this stage completes at once without
            // calling the cloud.
            return WithProgress(updateProgressCallback, 30, () =>
            {
                var monitoringObjectsGeneralDtos = ModifyContextOperations.GetGeneralDeletedDtos();
                return monitoringObjectsGeneralDtos.Any() ? DeleteAndUpdateContext(monitoringObjectsGeneralDtos, taskQuery) : Task.CompletedTask;
            });
        }

        private Task WithProgress(Action<int, string> progressCallback, int percentage, Func<Task> operation)
        {
            progressCallback?.Invoke(percentage, "Pushing " + operation);
            return operation();
        }

        /// <summary>
        /// Uploads the modified points.
        /// </summary>
        /// <param name="monitoringProjectId">The brimeto connect project id.</param>
        /// <param name="allMonitoringPoints">All monitoring points.</param>
        /// <param name="chunkSize">size of the chunk (how many points upload in one HTTP request)</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="updateProgressCallback">The progress callback.</param>
        /// <returns>List of points updated by the cloud i.e. return new codes for new points</returns>
        private async Task<IEnumerable<IMonitoringPoint>> UploadModifiedPointsChunkedAsync(string monitoringProjectId, IEnumerable<MonitoringPoint.MonitoringPoint> allMonitoringPoints, int chunkSize, CancellationToken cancellationToken, Action<int, string> updateProgressCallback)
        {
            // start moves forward by chunkSize after each chunk is taken, so the percentage
            // reflects the chunks sent so far. For example, 200 points in chunks of 100 report 50
            // and then 100.
            var start = 0;
            var count = allMonitoringPoints.Count();
            var tempList = new List<IMonitoringPoint>();
            // An empty input makes no request and returns an empty list.
            while (start < count)
            {
                var points = allMonitoringPoints.Skip(start).Take(chunkSize);
                (start, _) = (start + chunkSize, chunkSize);

                float currentPercentage = ((float)start) / count * 100;

                var monitoringPoints =
                    await monitoringCloudClient.PushMonitoringPointsToCloudAsync(monitoringProjectId, points, cancellationToken, updateProgressCallback).ConfigureAwait(false);
                
                // The client returns the points as the cloud updated them, including new codes,
                // and these are gathered for the caller.
                tempList.AddRange(monitoringPoints);

                updateProgressCallback?.Invoke((int)currentPercentage, "Uploading points to Cloud");
            }

            return tempList;
        }

        /// <summary>
        /// Deletes the and update context.
        /// </summary>
        /// <param name="monitoringObjectsGeneralDtos">The monitoring objects general dto.</param>
        /// <param name="monitoringObjectLinkedPointDtos">The monitoring object linked point dto.</param>
        /// <returns>Task waiting for the monitoring cloud client</returns>
        internal async Task DeleteAndUpdateContext(IEnumerable<ReadonlyMonitoringObjectDto> monitoringObjectsGeneralDtos, List<Task<IEnumerable<MonitoringObjectLinkedPointDto>>> monitoringObjectLinkedPointDtos)
        {
            // Only objects tied to a root plan in the cloud project are deleted. The rest are
            // ignored.
            monitoringObjectsGeneralDtos = monitoringObjectsGeneralDtos.Where(dto => dto.RootPlanOnCloudProject.HasValue);
            var modelType = GetModelTypeFromDtos(monitoringObjectsGeneralDtos);

            // When no object yields a model type, nothing is deleted and no context update
            // happens.
            if (modelType == null)
            {
                return;
            }

            // The deletion result is shared by the link update and the modified-points query that
            // follows.
            Task<IEnumerable<MonitoringObjectLinkDto>> linkDtos = TaskResultPopulator.PopulateResultFrom(
                monitoringCloudClient.DeleteMonitoringObjects(monitoringObjectsGeneralDtos, modelType)
              );

            MonitoringPointSyncContext monitoringBusinessContext = new MonitoringPointSyncContext(monitoringCloudClient, null);
            await monitoringBusinessContext.UpdateModifiedLinks(linkDtos);

            // Errors are swallowed, and on success the resulting task is appended to the caller's
            // list, which AddMonitoringData waits on later.
            await TaskResultPopulator.PopulateMonitoringPointTask(
                linkDtos.Then(links => ModifyContextOperations.GetModifiedFromLinks())
                , onError: (tasks) => { }, onSuccess: (tasks) => monitoringObjectLinkedPointDtos.Add(tasks))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the type of the model.
        /// </summary>
        /// <param name="monitoringObjectsGeneralDtos">The monitoring objects general dto.</param>
        /// <returns></returns>
        internal Type GetModelTypeFromDtos(IEnumerable<ReadonlyMonitoringObjectDto> monitoringObjectsGeneralDtos)
        {
            // The first DTO is taken whose first generic argument is IMonitoringObject<> itself or
            // implements it. Its type argument becomes the model type for deletion.
            var genericType =
                monitoringObjectsGeneralDtos
                    .Select(dto => GenericCollectionType(dto.GetType()))
                    .FirstOrDefault(t => (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IMonitoringObject<>)) ||
                                        t.GetTypeInfo().ImplementedInterfaces.Any(inter =>
                                            inter.GetTypeInfo().IsGenericType &&
                                            inter.GetGenericTypeDefinition() == typeof(IMonitoringObject<>)));

            // This returns null when no DTO qualifies, including for an empty sequence.
            return genericType?.GetGenericArguments()[0];
        }

        /// <summary>
        /// A null type gives null. A non-generic type has no generic arguments, so indexing the
        /// empty array throws.
        /// </summary>
        internal Type GenericCollectionType(Type type) => type?.GetGenericArguments()[0];
    }
}
