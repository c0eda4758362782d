using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Services.Monitoring.DTO;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    /// The service's members whose only earlier copy (CloudWithRequestBuilder) called members nothing holds, written on the
    /// cloud client the rest of the service uses; the signatures are those of that copy.
    /// </summary>
    public partial class MonitoringCloudSynchronizationService
    {
        /// <summary>
        /// This forwards to PushAllPointsThresholds with the callback and token reordered.
        /// </summary>
        public Task<IEnumerable<MonitoringPointThresholdDto>> SyncThresholdsWithCloudAsync(IMonitoringProject monitoringProject, IMonitoringPointsCollection monitoringPointsCollection, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            return PushAllPointsThresholds(monitoringProject, monitoringPointsCollection, updateProgressCallback, cancellationToken);
        }

        public Task<IEnumerable<MonitoringPointThresholdDto>> GetLatestThresholdsFromCloudAsync(IMonitoringProject monitoringProject, IEnumerable<string> pointsIds, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            return GetLatestThresholds(pointsIds, monitoringProject, updateProgressCallback, cancellationToken);
        }

        /// <summary>
        /// This reads the latest thresholds of every station the cloud holds and maps them with
        /// lookups from cloud IDs to point IDs and station positions.
        /// </summary>
        public async Task<IEnumerable<StationPointThresholdsDto>> GetStationLatestThresholdsFromCloudAsync(IMonitoringProject monitoringProject, IEnumerable<ReadonlyMonitoringPointDto> allExistingMonitoringPointsInCloud, IEnumerable<TunnelWithStationsDto> allExistingTunnelsFromCloud, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            // Only stations that exist in the cloud can have thresholds there.
            var stations = allExistingTunnelsFromCloud.SelectMany(t => t.Stations).Where(s => s.MonitoringCloudObjectId.HasValue).ToList();
            // Points without a cloud ID are left out. A repeated cloud ID keeps its first PointId,
            // so ToDictionary never throws on a duplicate.
            var existingPoints = allExistingMonitoringPointsInCloud.Where(p => p.MonitoringCloudPointId.HasValue)
                .GroupBy(p => p.MonitoringCloudPointId.Value).ToDictionary(g => g.Key, g => g.First().PointId);
            // A station listed under several tunnels appears once here, with its first position,
            // so it is queried once in the loop below.
            var existingStations = stations.GroupBy(s => s.MonitoringCloudObjectId.Value).ToDictionary(g => g.Key, g => g.First().Position);

            // A null callback is allowed, because adding or removing a null delegate does nothing.
            // The finally block detaches the callback even when a request throws or is cancelled.
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            try
            {
                var result = new List<StationPointThresholdsDto>();
                foreach (var stationId in existingStations.Keys)
                {
                    // Requests run one station at a time. A failure stops the loop and nothing
                    // gathered so far is returned.
                    var thresholds = await monitoringCloudClient.GetStationLatestThresholdsAsync(stationId, monitoringProject.BrimetoConnectProjectId, cancellationToken, progress);
                    result.AddRange(thresholds.Select(t => monitoringMapper.Map(t, existingPoints, existingStations)));
                }

                return result;
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public async Task<byte[]> GetDisplacementPdfReportAsync(MonitoringDisplacementReportParametersDto parameters, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            try
            {
                return await monitoringCloudClient.GetDisplacementPdfReportAsync(parameters, brimetoConnectProjectId, cancellationToken, progress);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public Task<IEnumerable<MonitoringPointDto>> GetAllPointObservations(DateTime? fromUtc, DateTime? toUtc, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            return GetPointsForProject(fromUtc, toUtc, brimetoConnectProjectId, updateProgressCallback, cancellationToken);
        }

        public async Task DeleteObjectFromCloudAsync(long monitoringObjectCloudId, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            try
            {
                await monitoringCloudClient.DeleteMonitoringObject(monitoringObjectCloudId, brimetoConnectProjectId, cancellationToken, progress);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public Task DeleteEpochFromCloudAsync(IEnumerable<string> pointIdsToDelete, DateTime monitoringEpochToDelete, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            return DeleteMonitoringPointsAsync(pointIdsToDelete, monitoringEpochToDelete, brimetoConnectProjectId, updateProgressCallback, cancellationToken);
        }

        /// <summary>
        /// An empty ID list returns before any login or cloud call. Any() and the client each
        /// enumerate the sequence, so a lazy sequence is evaluated twice.
        /// </summary>
        public async Task DeletePointFromCloudAsync(IEnumerable<int> pointCloudIdsToDelete, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            if (!pointCloudIdsToDelete.Any())
            {
                return;
            }

            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;

            try
            {
                await monitoringCloudClient.DeleteMonitoringPoints(pointCloudIdsToDelete, brimetoConnectProjectId, cancellationToken, progress);
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }
        }

        public Task<IEnumerable<MonitoringObjectLinkDto>> GetMonitoringObjectChildrenFromCloudAsync(long monitoringObjectCloudId, string brimetoConnectProjectId, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            return GetObjectsLinksForProject(monitoringObjectCloudId, brimetoConnectProjectId, updateProgressCallback, cancellationToken);
        }

        /// <summary>
        /// Settings, points, epoch observations, displacements and point thresholds are fetched
        /// first. Tunnels with their stations come after, then the station thresholds, which need
        /// both the points and the tunnels.
        /// </summary>
        public async Task<FetchedMonitoringProjectDataDto> FetchMonitoringDataFromCloudAsync(IProject project, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var monitoringProject = monitoringProjectService.FindMonitoringProject(project);
            var projectId = monitoringProject.BrimetoConnectProjectId;
            var epochUtc = monitoringProject.MonitoringEpochUtc;

            var data = new FetchedMonitoringProjectDataDto();
            data.MonitoringProjectSettings = await GetSettingsForProject(projectId, updateProgressCallback, cancellationToken);

            var progress = new ProgressEvents();
            progress.ProgressChanged += updateProgressCallback;
            try
            {
                // The point list is materialized because it is read again for the point thresholds
                // and the station thresholds.
                data.ReadonlyMonitoringPoints = (await monitoringCloudClient.GetPointsAsync(projectId, cancellationToken, progress)).Select(monitoringMapper.Map).ToList();
            }
            finally
            {
                progress.ProgressChanged -= updateProgressCallback;
            }

            // The observations of the project's epoch: the points that are measured in it.
            data.Observations = (await GetPointsForProject(epochUtc, epochUtc, projectId, updateProgressCallback, cancellationToken)).ToList();
            data.Displacements = (await GetAllDisplacementHistoryForProject(epochUtc, monitoringProject, updateProgressCallback, cancellationToken)).ToList();
            // Point thresholds are requested for every point ID the cloud returned, including
            // points with no observation in this epoch.
            data.MonitoringPointThresholds = (await GetLatestThresholds(data.ReadonlyMonitoringPoints.Select(p => p.PointId).ToList(), monitoringProject, updateProgressCallback, cancellationToken)).ToList();

            // Each tunnel takes the stations the cloud links under it.
            var stations = (await GetTunnelStationsMonitoringObjectsFromCloudAsync(projectId, cancellationToken, updateProgressCallback)).ToList();
            // Stations are fetched once and then filtered per tunnel by that tunnel's child links.
            // A station linked under two tunnels appears under both.
            var tunnels = new List<TunnelWithStationsDto>();
            foreach (var tunnel in await GetTunnelMonitoringObjectsFromCloudAsync(projectId, cancellationToken, updateProgressCallback))
            {
                // A tunnel without a cloud ID gets no child request and an empty station list.
                // Otherwise this is one request per tunnel.
                var children = tunnel.MonitoringCloudObjectId.HasValue
                    ? (await GetMonitoringObjectChildrenFromCloudAsync(tunnel.MonitoringCloudObjectId.Value, projectId, cancellationToken, updateProgressCallback)).Select(l => l.MonitoringObjectId).ToList()
                    : new List<long>();
                tunnels.Add(new TunnelWithStationsDto
                {
                    Tunnel = tunnel,
                    Stations = stations.Where(s => s.MonitoringCloudObjectId.HasValue && children.Contains(s.MonitoringCloudObjectId.Value)).ToList()
                });
            }

            data.Tunnels = tunnels;
            data.StationPointThresholds = (await GetStationLatestThresholdsFromCloudAsync(monitoringProject, data.ReadonlyMonitoringPoints, tunnels, cancellationToken, updateProgressCallback)).ToList();

            return data;
        }

        /// <summary>
        /// The push order is deletions, points, tunnels, stations, then thresholds. Each later step
        /// reads cloud IDs written by an earlier one.
        /// </summary>
        public async Task PushMonitoringDataToCloudAsync(IProject project, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            var monitoringProject = monitoringProjectService.FindMonitoringProject(project);
            var projectId = monitoringProject.BrimetoConnectProjectId;
            var monitoringPointsCollection = monitoringPointsCollectionService.Find(project);
            var monitoringObjectsCollection = monitoringObjectsCollectionService.Find(project);

            if (monitoringPointsCollection != null)
            {
                // Deletions go before the point sync. First the coordinates of points removed from
                // the current epoch are deleted, then points removed entirely.
                await DeleteEpochFromCloudAsync(monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch, monitoringProject.MonitoringEpochUtc, projectId, cancellationToken, updateProgressCallback);
                await DeletePointFromCloudAsync(monitoringPointsCollection.MembersPointCloudIdsToDeleteCompletly, projectId, cancellationToken, updateProgressCallback);

                // The points are materialized so the cloud IDs below are written onto the same
                // instances the collection holds.
                var points = monitoringPointsCollection.MonitoringPoints.ToList();
                var pushed = (await SynchronizeMonitoringPointsAsync(points, monitoringProject, updateProgressCallback, cancellationToken)).ToList();
                foreach (var point in points)
                {
                    // Matching ignores case and takes the first match. A point with no match keeps
                    // its current cloud ID, and linking and threshold pushes skip points that have
                    // none.
                    var cloudPoint = pushed.FirstOrDefault(p => string.Equals(p.PointId, point.PointId, StringComparison.OrdinalIgnoreCase));
                    if (cloudPoint != null)
                    {
                        point.MonitoringCloudPointId = cloudPoint.MonitoringCloudPointId;
                    }
                }
            }

            if (monitoringObjectsCollection != null)
            {
                // Tunnels first, so their stations can be created under them.
                foreach (var tunnel in monitoringObjectsCollection.Members.OfType<ITunnelMonitoringObject>().ToList())
                {
                    // The returned ID is stored before linking because LinkAndUnlinkPointsAsync
                    // does nothing for an object without a cloud ID.
                    var cloudTunnel = await CreateTunnelMonitoringObjectInCloudAsync(tunnel.Name, projectId, cancellationToken, updateProgressCallback);
                    tunnel.MonitoringCloudObjectId = cloudTunnel.MonitoringCloudObjectId;
                    await LinkAndUnlinkPointsAsync(tunnel, projectId, cancellationToken, updateProgressCallback);
                }

                foreach (var station in monitoringObjectsCollection.Members.OfType<IStationMonitoringObject>().ToList())
                {
                    // A station is created under the first parent that already has a cloud ID. A
                    // station with no such parent is skipped in this push, and so are its point
                    // links.
                    var parent = station.ParentMonitoringObjects.FirstOrDefault(o => o.MonitoringCloudObjectId.HasValue);
                    if (parent == null)
                    {
                        continue;
                    }

                    var cloudStation = await CreateTunnelStationMonitoringObjectInCloudAsync(station, parent.MonitoringCloudObjectId.Value, projectId, cancellationToken, updateProgressCallback);
                    station.MonitoringCloudObjectId = cloudStation.MonitoringCloudObjectId;
                    await LinkAndUnlinkPointsAsync(station, projectId, cancellationToken, updateProgressCallback);
                }
            }

            // Thresholds go last, after the points carry cloud IDs. The points collection is
            // passed as found, even when it is null.
            await SyncThresholdsWithCloudAsync(monitoringProject, monitoringPointsCollection, cancellationToken, updateProgressCallback);
        }

        private MonitoringPointDisplacementDto MapDisplacement(MonSol.ClientLib.DTO.ReadDisplacementDto dto)
        {
            return monitoringMapper.Map(dto);
        }

        public Task<IEnumerable<StationPointThresholdsDto>> SyncStationPointThresholdsWithCloudAsync(IMonitoringProject monitoringProject, IMonitoringPointsCollection monitoringPointsCollection, IEnumerable<ReadonlyMonitoringPointDto> allExistingMonitoringPointsInCloud, IEnumerable<TunnelStationDto> tunnelStations, CancellationToken cancellationToken = default, Action<int, string> updateProgressCallback = null)
        {
            return PushAllStationPointsThresholds(allExistingMonitoringPointsInCloud, tunnelStations, monitoringPointsCollection, updateProgressCallback, monitoringProject, cancellationToken);
        }

        /// <summary>
        /// Sends each point's thresholds towards the stations it is measured from; a point-station pair
        /// with no thresholds left is deleted in the cloud. Only points and stations the cloud holds take part.
        /// </summary>
        public async Task<IEnumerable<StationPointThresholdsDto>> PushAllStationPointsThresholds(IEnumerable<ReadonlyMonitoringPointDto> allMonitoringPoints, IEnumerable<TunnelStationDto> allTunnelStations, IMonitoringPointsCollection monitoringPointsCollection, Action<int, string> updateProgressCallback, IMonitoringProject monitoringProject, CancellationToken cancellationToken)
        {
            // With no collection or no stations, this returns an empty result without any cloud
            // call.
            if (monitoringPointsCollection == null || !allTunnelStations.Any())
            {
                return Array.Empty<StationPointThresholdsDto>();
            }

            // A duplicate cloud ID keeps its first entry, so ToDictionary cannot throw.
            var existingPoints = allMonitoringPoints.Where(p => p.MonitoringCloudPointId.HasValue)
                .GroupBy(p => p.MonitoringCloudPointId.Value).ToDictionary(g => g.Key, g => g.First().PointId);
            var existingStations = allTunnelStations
                .GroupBy(s => s.StationMonitoringCloudId).ToDictionary(g => g.Key, g => g.First().StationPosition);

            var thresholdsToCreateOrUpdate = new List<StationPointThresholdsDto>();
            var thresholdsToDelete = new List<DeleteStationPointThresholdsDto>();
            foreach (var point in monitoringPointsCollection.MonitoringPoints.Where(p => p.MonitoringCloudPointId.HasValue))
            {
                foreach (var thresholds in point.MonitoringObjectPointThresholds)
                {
                    // A pair is skipped when its object is not a station, has no cloud ID, or is
                    // not among allTunnelStations.
                    var stationId = thresholds.MonitoringObject?.MonitoringCloudObjectId;
                    if (!(thresholds.MonitoringObject is IStationMonitoringObject station) || !stationId.HasValue || !existingStations.ContainsKey(stationId.Value))
                    {
                        continue;
                    }

                    var dto = new StationPointThresholdsDto
                    {
                        PointId = point.PointId,
                        MonitoringCloudPointId = point.MonitoringCloudPointId,
                        MonitoringCloudObjectId = stationId,
                        StationPosition = station.Position,
                        Offset = monitoringMapper.Map(thresholds.Offset),
                        Station = monitoringMapper.Map(thresholds.Station),
                        Vertical = monitoringMapper.Map(thresholds.Vertical)
                    };

                    // A pair can land in both lists. For example, Offset set with Station and
                    // Vertical null gives a delete entry flagging Station and Vertical, plus a
                    // create/update entry carrying Offset. All three null gives only the delete
                    // entry.
                    if (dto.Offset == null || dto.Station == null || dto.Vertical == null)
                    {
                        thresholdsToDelete.Add(new DeleteStationPointThresholdsDto
                        {
                            SensorId = point.MonitoringCloudPointId.Value,
                            StationId = stationId.Value,
                            DeleteOffset = dto.Offset == null,
                            DeleteStation = dto.Station == null,
                            DeleteVertical = dto.Vertical == null
                        });
                    }

                    if (dto.Offset != null || dto.Station != null || dto.Vertical != null)
                    {
                        thresholdsToCreateOrUpdate.Add(dto);
                    }
                }
            }

            var progressEvents = new ProgressEvents();
            progressEvents.ProgressChanged += updateProgressCallback;

            try
            {
                // Deletions are sent before the create/update, so the update is the last request
                // touching a pair that is in both lists. Empty lists send no request.
                if (thresholdsToDelete.Any())
                {
                    await monitoringCloudClient.DeleteStationPointThresholdsAsync(thresholdsToDelete, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents);
                }

                if (thresholdsToCreateOrUpdate.Any())
                {
                    var results = await monitoringCloudClient.CreateOrUpdateStationPointThresholdsAsync(thresholdsToCreateOrUpdate, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents);
                    // Only create/update results are returned. When nothing needs creating or
                    // updating the result is empty, even if deletions were sent.
                    return results.Select(r => monitoringMapper.Map(r, existingPoints, existingStations)).ToList();
                }
            }
            finally
            {
                progressEvents.ProgressChanged -= updateProgressCallback;
            }

            return Array.Empty<StationPointThresholdsDto>();
        }

        /// <summary>
        /// The point must hold a cloud ID, or .Value throws InvalidOperationException. A point with
        /// no Thresholds, or whose five components all map to null, adds nothing.
        /// </summary>
        private void AddToThresholdsCollection(IMonitoringPoint monitoringPoint, List<MonitoringPointThresholdDto> thresholdsToCreateOrUpdate)
        {
            var thresholds = monitoringPoint.Thresholds;
            if (thresholds == null)
            {
                return;
            }

            var dto = new MonitoringPointThresholdDto
            {
                PointId = monitoringPoint.PointId,
                MonitoringCloudPointId = monitoringPoint.MonitoringCloudPointId.Value,
                Northing = monitoringMapper.Map(thresholds.Northing),
                Easting = monitoringMapper.Map(thresholds.Easting),
                Elevation = monitoringMapper.Map(thresholds.Elevation),
                _2D = monitoringMapper.Map(thresholds._2D),
                _3D = monitoringMapper.Map(thresholds._3D)
            };

            if (dto.Northing != null || dto.Easting != null || dto.Elevation != null || dto._2D != null || dto._3D != null)
            {
                thresholdsToCreateOrUpdate.Add(dto);
            }
        }

        /// <summary>
        /// This is the complement of AddToThresholdsCollection: each component that maps to null is
        /// flagged for deletion. When Thresholds is null, every component is mapped from null. The
        /// point must hold a cloud ID.
        /// </summary>
        private void AddToThresholdsToDeleteCollection(IMonitoringPoint monitoringPoint, List<DeletePointThresholdsDto> thresholdsToDelete)
        {
            var thresholds = monitoringPoint.Thresholds;
            var dto = new DeletePointThresholdsDto
            {
                SensorId = monitoringPoint.MonitoringCloudPointId.Value,
                DeleteNorthing = monitoringMapper.Map(thresholds?.Northing) == null,
                DeleteEasting = monitoringMapper.Map(thresholds?.Easting) == null,
                DeleteElevation = monitoringMapper.Map(thresholds?.Elevation) == null,
                Delete2D = monitoringMapper.Map(thresholds?._2D) == null,
                Delete3D = monitoringMapper.Map(thresholds?._3D) == null
            };

            if (dto.DeleteNorthing || dto.DeleteEasting || dto.DeleteElevation || dto.Delete2D || dto.Delete3D)
            {
                thresholdsToDelete.Add(dto);
            }
        }

        /// <summary>
        /// An object without a cloud ID is left alone. Only points holding a cloud ID are linked,
        /// and the link request is sent only when there is at least one.
        /// </summary>
        private async Task LinkAndUnlinkPointsAsync(IMonitoringObject monitoringObject, string projectId, CancellationToken cancellationToken, Action<int, string> updateProgressCallback)
        {
            if (!monitoringObject.MonitoringCloudObjectId.HasValue)
            {
                return;
            }

            var objectId = monitoringObject.MonitoringCloudObjectId.Value;
            var cloudIds = monitoringObject.MonitoringPoints.Where(p => p.MonitoringCloudPointId.HasValue).Select(p => p.MonitoringCloudPointId.Value).ToList();
            if (cloudIds.Any())
            {
                await LinkPointsToMonitoringObjectInCloudAsync(objectId, cloudIds, projectId, cancellationToken, updateProgressCallback);
            }

            // Unlinking runs whenever the list is not null, even when it is empty.
            if (monitoringObject.MonitoringPointsCloudIdsToUnlink != null)
            {
                await UnlinkPointsFromMonitoringObjectInCloudAsync(objectId, monitoringObject.MonitoringPointsCloudIdsToUnlink, projectId, cancellationToken, updateProgressCallback);
            }
        }
    }
}
