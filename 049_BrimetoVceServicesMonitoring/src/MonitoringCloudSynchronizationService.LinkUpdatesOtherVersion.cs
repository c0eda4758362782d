/*
 * Synchronizes a monitoring project's in-memory objects, points and thresholds with the cloud
 * through the object, point and threshold managers, writing returned cloud ids back onto the local
 * objects. Object linking stores MonitoringCloudObjectId on tunnel objects, and point linking
 * later reads those tunnel ids to fetch the cloud's stations and points. The two point methods
 * link each station's points, then send threshold changes in one batch. A threshold entry whose
 * axes are all null goes into a delete batch, and one with any axis set goes into a
 * create-or-update batch; both batches are submitted together. UpdateCloudThresholds instead reads
 * each linked point's latest cloud thresholds and sends them back as these two batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.MonSol.ClientLib;
using Brimeto.MonSol.ClientLib.DTO;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.DTO;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Project;
using Brimeto.Vce.Services.Auth;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Services.Monitoring.Interfaces.Enums;
using Brimeto.Vce.Services.Shared.Extensions;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.Services.Monitoring
{
	public partial class MonitoringCloudSynchronizationService : IMonitoringCloudSynchronizationService
	{
		/// <summary>
		/// Links every tunnel without a cloud id, queues an unlink call for every tunnel that has a
		/// cloud id or pending point ids to unlink, and copies the new cloud ids back; it returns
		/// true once all awaited calls complete.
		/// </summary>
		public async Task<bool> UpdateObjectLinksAsync(IMonitoringProject monitoringProject,
			bool overwrite,
			CancellationToken cancellationToken,
			ProgressEvents progressEvents)
		{
			// Materialized so that the result loop below can index the same objects, in the same
			// order, that the link calls were made for.
			var objectsToLink = monitoringProject.MonitoringObjects
				.OfType<ITunnelMonitoringObject>()
				.Where(o => !o.MonitoringCloudObjectId.HasValue)
				.ToArray();
			// Deferred query: no LinkAsync call starts until Task.WhenAll enumerates it.
			var linkTasks = objectsToLink
				.Select(o =>
					_objectManager.LinkAsync(
						o.Id.Value,
						o.Name,
						monitoringProject.MonitoringModelDefinition.ToInternalEnum(),
						monitoringProject.BrimetoConnectProjectId,
						overwrite,
						cancellationToken,
						progressEvents));

			// Also deferred, so the unlink calls only start at the second WhenAll, after every
			// link call has finished.
			var unlinkTasks = monitoringProject.MonitoringObjects
				.OfType<ITunnelMonitoringObject>()
				.Where(o => o.MonitoringCloudObjectId.HasValue || o.MonitoringPointsCloudIdsToUnlink?.Any() == true)
				.Select(o => _objectManager.UnlinkReadonlyAsync(
					o.Id.Value,
					monitoringProject.MonitoringModelDefinition.ToInternalEnum()));

			// A failing link call makes this await throw before any unlink starts or any cloud id
			// is written back.
			var linksResults = await Task.WhenAll(linkTasks);
			var unlinkResults = await Task.WhenAll(unlinkTasks);

			// Flattens the per-object result sequences into one sequence in the order of
			// objectsToLink.
			var allLinks = linksResults.SelectMany(l => l);
			if (allLinks != null)
			{
				var monitoringObjects = objectsToLink;

				// Pairs results by position: the i-th flattened link result goes to
				// objectsToLink[i], so each LinkAsync call is expected to yield its link in call
				// order. ElementAt re-walks the lazy sequence on each pass.
				for (var i = 0; i < monitoringObjects.Length; i++)
				{
					var monitoringProjectObjectLink = allLinks.ElementAt(i);
					monitoringObjects[i].MonitoringCloudObjectId = monitoringProjectObjectLink.MonitoringCloudObjectId;
				}
			}

			return true;
		}

		/// <summary>
		/// Links cloud ids for station points that lack one, or returns conflicts when the cloud
		/// already holds a point with the same PointId. When conflicts are found, it refreshes
		/// their cloud data and returns them without linking or sending thresholds; otherwise it
		/// links, syncs thresholds and returns an empty list.
		/// </summary>
		public async Task<List<CloudConflict>> UpdatePointLinksAsync(
			IMonitoringProject monitoringProject,
			bool overwrite,
			CancellationToken cancellationToken,
			ProgressEvents progressEvents)
		{
			var stationsToUpdateAndConflicts = new List<CloudConflict>();

			// Only points of stations that already have a cloud id and that have no cloud point id
			// themselves are candidates.
			var pointsToLink = monitoringProject.MonitoringObjects
				.OfType<IStationMonitoringObject>()
				.Where(s => s.MonitoringCloudObjectId.HasValue)
				.SelectMany(s => s.MonitoringPoints)
				.Where(mp => !mp.MonitoringCloudPointId.HasValue)
				.ToList();

			// Nothing to link, so the method returns an empty list and makes no cloud calls.
			if (!pointsToLink.Any())
			{
				return stationsToUpdateAndConflicts;
			}

			var monitoringObjectsCloudIds = monitoringProject.MonitoringObjects
				.OfType<ITunnelMonitoringObject>()
				.Where(o => o.MonitoringCloudObjectId.HasValue)
				.Select(o => o.MonitoringCloudObjectId.Value)
				.ToArray();

			// Fetches the cloud tunnels for the linked tunnel ids, together with their stations
			// and their already linked points.
			var tunnelsFromCloud = await _objectManager.GetMonitoringObjectsWithLinkedPoints(
				monitoringObjectsCloudIds,
				monitoringProject.BrimetoConnectProjectId,
				cancellationToken,
				progressEvents);

			var tunnelStationsFromCloud = tunnelsFromCloud?.SelectMany(t => t.Stations);

			// Null when the cloud returns no tunnels; the readonly lookup below then stays an
			// empty list.
			var allExistingPointsInCloudIds = tunnelStationsFromCloud?.SelectMany(s => s.MonitoringPoints.Select(p => p.MonitoringCloudPointId)).ToArray();
			var allExistingPointsInCloud = new List<ReadonlyMonitoringPointDto>();

			if (allExistingPointsInCloudIds?.Any() == true)
			{
				allExistingPointsInCloud = _pointManager.GetReadonlyMonitoringPoints(allExistingPointsInCloudIds, monitoringProject.BrimetoConnectProjectId);
			}

			foreach (var monitoringPoint in pointsToLink)
			{
				// Matching is by PointId only, across all cloud stations of all tunnels.
				var stationWithTheSamePointId = tunnelStationsFromCloud?
					.FirstOrDefault(s => s.MonitoringPoints.Any(p => p.PointId == monitoringPoint.PointId));

				if (stationWithTheSamePointId != null)
				{
					// Single throws unless exactly one fetched readonly point carries this
					// PointId.
					var cloudPointReadonly = allExistingPointsInCloud
						.Where(p => p.PointId == monitoringPoint.PointId)
						.Single();

					monitoringPoint.MonitoringCloudPointId = cloudPointReadonly.MonitoringCloudPointId.Value;

					// Finds the local station that owns the point; Single throws if no station or
					// more than one station has that Id.
					var station = monitoringProject.MonitoringObjects.OfType<IStationMonitoringObject>().Single(s => s.Id == monitoringPoint.MonitoringObject.Id);

					stationsToUpdateAndConflicts.Add(new CloudConflict(monitoringPoint, station, tunnelsFromCloud));
				}
			}

			// At least one conflict: the link and threshold steps below are skipped for this call.
			if (stationsToUpdateAndConflicts.Any())
			{
				// Pauses one second before re-reading the readonly points.
				await Task.Delay(1000);

				// Re-reads every point fetched earlier by its cloud id, then attaches to each
				// conflict the single refreshed point whose cloud id matches the one just
				// assigned.
				allExistingPointsInCloud = _pointManager.GetReadonlyMonitoringPoints(allExistingPointsInCloud.Select(p => p.MonitoringCloudPointId.Value), monitoringProject.BrimetoConnectProjectId);

				foreach (var conflict in stationsToUpdateAndConflicts)
				{
					var readonlyPoint = allExistingPointsInCloud
						.Where(p => p.MonitoringCloudPointId == conflict.Point.MonitoringCloudPointId.Value)
						.Single();

					conflict.ReadonlyPointInCloud = readonlyPoint;
				}
				return stationsToUpdateAndConflicts;
			}

			// Wraps all station points of the project so that returned links can be written back
			// by PointId.
			var monitoringPointsCollection = new MonitoringPointsCollection(monitoringProject.MonitoringObjects.OfType<IStationMonitoringObject>().SelectMany(s => s.MonitoringPoints));

			// Every station with a cloud id is processed, and its link and unlink calls run side by
			// side; both are awaited before the returned cloud ids are copied back.
			await Task.WhenAll(monitoringProject.MonitoringObjects.OfType<IStationMonitoringObject>().Where(s => s.MonitoringCloudObjectId.HasValue).Select(async station =>
			{
				// Snapshot of pending unlink ids; a null or empty list means no unlink call for
				// this station.
				var monitoringPointsCloudIdsToUnlink = station.MonitoringPointsCloudIdsToUnlink?.ToArray();

				// Only stations with a cloud id get here, so MonitoringCloudObjectId.Value is set.
				var linkTask = _pointManager.LinkPointsAsync(
					station.MonitoringCloudObjectId.Value,
					station.MonitoringPoints.Select(mp => mp.PointId).ToArray(),
					monitoringProject.MonitoringModelDefinition.ToInternalEnum(),
					monitoringProject.BrimetoConnectProjectId,
					overwrite: false,
					cancellationToken,
					progressEvents);

				Task unlinkTask = null;
				if (monitoringPointsCloudIdsToUnlink != null && monitoringPointsCloudIdsToUnlink.Any())
				{
					unlinkTask = _pointManager.UnlinkReadonlyAsync(monitoringPointsCloudIdsToUnlink, monitoringProject.BrimetoConnectProjectId);
				}

				// Awaits the link first, then the unlink, so a failure of either fails the whole
				// WhenAll.
				var linkedPoints = await linkTask;
				if (unlinkTask != null)
				{
					await unlinkTask;
				}

				if (linkedPoints != null)
				{
					foreach (var linkedPoint in linkedPoints)
					{
						// First throws if no local point has the returned PointId.
						monitoringPointsCollection.First(mp => mp.PointId == linkedPoint.PointId).MonitoringCloudPointId = linkedPoint.MonitoringPointsCloudId;
					}
				}
			}));

			// Lazy projection of the readonly points read before linking; it is re-evaluated on
			// each Single lookup below.
			var allMonitoringPoints = allExistingPointsInCloud.Select(mp => new ReadonlyMonitoringPointDto
			{
				MonitoringCloudPointId = mp.MonitoringCloudPointId,
				PointId = mp.PointId
			});

			var allTunnelStations = EnumerateStations(tunnelsFromCloud);

			var thresholdsToDelete = new List<DeleteStationPointThresholdsDto>();
			var thresholdsToCreateOrUpdate = new List<StationPointThresholdsDto>();

			foreach (var monitoringPoint in monitoringPointsCollection.MonitoringPoints)
			{
				foreach (var stationPointThreshold in monitoringPoint.MonitoringObjectPointThresholds.OfType<IStationPointThresholds>())
				{
					// Uses the point's own cloud id when set, otherwise the readonly point whose
					// PointId matches case-insensitively; Single throws on zero or several
					// matches.
					var sensorId = monitoringPoint.MonitoringCloudPointId ?? allMonitoringPoints.Single(a => string.Equals(a.PointId, monitoringPoint.PointId, StringComparison.OrdinalIgnoreCase)).MonitoringCloudPointId.Value;
					// The cloud station is found by the name of the threshold object's single
					// parent and by the station position; the parent count and the match must each
					// be exactly one.
					var monitoringCloudObjectId = allTunnelStations.Single(a => a.TunnelName == stationPointThreshold.MonitoringObject.ParentMonitoringObjects.Single().Name && a.StationPosition == ((IStationMonitoringObject)stationPointThreshold.MonitoringObject).Position).StationMonitoringCloudId;

					var sd = new DeleteStationPointThresholdsDto();
					var s = new StationPointThresholdsDto();

					sd.SensorId = sensorId;
					s.MonitoringCloudPointId = sensorId;
					sd.StationId = monitoringCloudObjectId;
					s.MonitoringCloudObjectId = monitoringCloudObjectId;

					// Each axis goes either to the update DTO or is flagged for deletion, never
					// both.
					if (stationPointThreshold.Offset != null)
					{
						s.Offset = monitoringMapper.Map(stationPointThreshold.Offset);
					}
					else
					{
						sd.DeleteOffset = true;
					}

					if (stationPointThreshold.Station != null)
					{
						s.Station = monitoringMapper.Map(stationPointThreshold.Station);
					}
					else
					{
						sd.DeleteStation = true;
					}

					if (stationPointThreshold.Vertical != null)
					{
						s.Vertical = monitoringMapper.Map(stationPointThreshold.Vertical);
					}
					else
					{
						sd.DeleteVertical = true;
					}

					// A delete entry is queued only when all three axes are absent. Example:
					// Offset set while Station and Vertical are null gives an update with Offset
					// only and no delete entry.
					if (sd.DeleteOffset && sd.DeleteStation && sd.DeleteVertical)
					{
						thresholdsToDelete.Add(sd);
					}

					// An update entry is queued when at least one axis is present, so an entry
					// never lands in both lists.
					if (s.Offset != null || s.Station != null || s.Vertical != null)
					{
						thresholdsToCreateOrUpdate.Add(s);
					}
				}
			}

			// Both batches are sent concurrently even when empty.
			await Task.WhenAll(
				_thresholdsManager.DeleteStationLatestThresholdsAsync(thresholdsToDelete, monitoringProject.BrimetoConnectProjectId),
				_thresholdsManager.CreateOrUpdateStationLatestThresholdsAsync(thresholdsToCreateOrUpdate, monitoringProject.BrimetoConnectProjectId, monitoringProject.MonitoringModelDefinition.ToInternalEnum())
			);

			return stationsToUpdateAndConflicts;
		}

		/// <summary>
		/// For stations that hold exactly one point each, links that point, copies the station's
		/// latest cloud thresholds into the project's warning setup, then sends all station
		/// thresholds as delete and create-or-update batches.
		/// </summary>
		public async Task UpdatePointLinksDepthAtSameStationAsync(
			IMonitoringProject monitoringProject,
			bool overwrite,
			CancellationToken cancellationToken,
			ProgressEvents progressEvents)
		{
			await Task.WhenAll(monitoringProject.MonitoringObjects
				.OfType<IStationMonitoringObject>()
				.Where(s => s.MonitoringCloudObjectId.HasValue)
				.Select(async s =>
				{
					// Single throws unless the station has exactly one monitoring point.
					var point = s.MonitoringPoints.Single();

					int? monitoringCloudPointId = point.MonitoringCloudPointId;
					var linkedPoints = await _pointManager.LinkPointsAsync(
						s.MonitoringCloudObjectId.Value,
						new[] { point.PointId },
						monitoringProject.MonitoringModelDefinition.ToInternalEnum(),
						monitoringProject.BrimetoConnectProjectId,
						overwrite: false,
						cancellationToken,
						progressEvents);

					if (linkedPoints != null)
					{
						monitoringCloudPointId = linkedPoints.Single().MonitoringPointsCloudId;
					}

					// Reads the cloud thresholds for this station after its point has been linked.
					var stationPointThresholds = await _thresholdsManager.GetStationLatestThresholdsAsync(s.MonitoringCloudObjectId.Value, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents);
					if (stationPointThresholds != null)
					{
						// Exactly one threshold entry is expected for the station; Single throws
						// otherwise.
						var newPointInCloud = stationPointThresholds.Single();

						// Each ThresholdType value is applied, passing its GreenMax, YellowMax and
						// OrangeMax limits for the point.
						foreach (var thresholdType in Enum.GetValues(typeof(ThresholdType)).Cast<ThresholdType>())
						{
							var thresholds = newPointInCloud.GetThresholds(thresholdType);
							s.MonitoringProject.SetUpPointInWarning(point.PointId, thresholdType, thresholds.GreenMax, thresholds.YellowMax, thresholds.OrangeMax);
						}
					}
				}));

			// Collected after every station task has finished, so cloud ids written during linking
			// are visible here.
			var monitoringPoints = monitoringProject.MonitoringObjects
				.OfType<IStationMonitoringObject>()
				.SelectMany(s => s.MonitoringPoints)
				.ToArray();

			var monitoringPointsCollection = new MonitoringPointsCollection(monitoringPoints);

			// Only points that already have a cloud id are read back as readonly points.
			var allExistingPointsInCloudIds = monitoringPoints
				.Where(p => p.MonitoringCloudPointId != null)
				.Select(p => p.MonitoringCloudPointId.Value)
				.ToArray();

			var allExistingPointsInCloud = _pointManager.GetReadonlyMonitoringPoints(allExistingPointsInCloudIds, monitoringProject.BrimetoConnectProjectId);

			var allMonitoringPoints = allExistingPointsInCloud.Select(mp => new ReadonlyMonitoringPointDto
			{
				MonitoringCloudPointId = mp.MonitoringCloudPointId,
				PointId = mp.PointId
			});

			var allTunnelStations = EnumerateStations(null);

			var thresholdsToDelete = new List<DeleteStationPointThresholdsDto>();
			var thresholdsToCreateOrUpdate = new List<StationPointThresholdsDto>();

			foreach (var monitoringPoint in monitoringPointsCollection.MonitoringPoints)
			{

				foreach (var stationPointThreshold in monitoringPoint.MonitoringObjectPointThresholds.OfType<IStationPointThresholds>())
				{
					// Same sensor, station, delete and update rules as in UpdatePointLinksAsync,
					// but over the points gathered here.
					var sensorId = monitoringPoint.MonitoringCloudPointId ?? allMonitoringPoints.Single(a => string.Equals(a.PointId, monitoringPoint.PointId, StringComparison.OrdinalIgnoreCase)).MonitoringCloudPointId.Value;
					var monitoringCloudObjectId = allTunnelStations.Single(a => a.TunnelName == stationPointThreshold.MonitoringObject.ParentMonitoringObjects.Single().Name && a.StationPosition == ((IStationMonitoringObject)stationPointThreshold.MonitoringObject).Position).StationMonitoringCloudId;

					var sd = new DeleteStationPointThresholdsDto();
					var s = new StationPointThresholdsDto();

					sd.SensorId = sensorId;
					s.MonitoringCloudPointId = sensorId;
					sd.StationId = monitoringCloudObjectId;
					s.MonitoringCloudObjectId = monitoringCloudObjectId;

					if (stationPointThreshold.Offset != null)
					{
						s.Offset = monitoringMapper.Map(stationPointThreshold.Offset);
					}
					else
					{
						sd.DeleteOffset = true;
					}

					if (stationPointThreshold.Station != null)
					{
						s.Station = monitoringMapper.Map(stationPointThreshold.Station);
					}
					else
					{
						sd.DeleteStation = true;
					}

					if (stationPointThreshold.Vertical != null)
					{
						s.Vertical = monitoringMapper.Map(stationPointThreshold.Vertical);
					}
					else
					{
						sd.DeleteVertical = true;
					}

					if (sd.DeleteOffset && sd.DeleteStation && sd.DeleteVertical)
					{
						thresholdsToDelete.Add(sd);
					}

					if (s.Offset != null || s.Station != null || s.Vertical != null)
					{
						thresholdsToCreateOrUpdate.Add(s);
					}
				}
			}

			// Both batches are submitted concurrently and awaited together.
			await Task.WhenAll(
				_thresholdsManager.DeleteStationLatestThresholdsAsync(thresholdsToDelete, monitoringProject.BrimetoConnectProjectId),
				_thresholdsManager.CreateOrUpdateStationLatestThresholdsAsync(thresholdsToCreateOrUpdate, monitoringProject.BrimetoConnectProjectId, monitoringProject.MonitoringModelDefinition.ToInternalEnum())
			);
		}

		/// <summary>
		/// Reads the latest cloud thresholds of every linked point in the project's tunnels and
		/// stations, maps them, and submits them back as delete and create-or-update batches.
		/// </summary>
		public async Task UpdateCloudThresholds(IMonitoringProject monitoringProject,
			CancellationToken cancellationToken,
			ProgressEvents progressEvents)
		{
			var thresholdsToDelete = new List<DeletePointThresholdsDto>();
			var thresholdsToCreateOrUpdate = new List<MonitoringPointThresholdDto>();

			// Tunnels contribute all their stations and station objects contribute themselves;
			// only points that have a cloud id are queried, all concurrently.
			await Task.WhenAll(monitoringProject.MonitoringObjects
				.Where(o => o is ITunnelMonitoringObject || o is IStationMonitoringObject)
				.SelectMany(o => o is ITunnelMonitoringObject t ? t.Stations : new[] { (IStationMonitoringObject)o })
				.SelectMany(s => s.MonitoringPoints)
				.Where(p => p.MonitoringCloudPointId != null)
				.Select(async p =>
				{
					var pointThresholds = await _thresholdsManager.GetPointLatestThresholdsAsync(p.MonitoringCloudPointId.Value, monitoringProject.BrimetoConnectProjectId, cancellationToken, progressEvents);
					if (pointThresholds != null)
					{
						var newPointThresholds = pointThresholds.Select(pt => monitoringMapper.Map(pt));

						foreach (var thresholds in newPointThresholds)
						{
							var dto = new DeletePointThresholdsDto();
							var mpt = new MonitoringPointThresholdDto();
							// The cast reads the cloud id through IMonitoringPointBase; it is
							// non-null because of the filter above.
							dto.SensorId = ((IMonitoringPointBase)p).MonitoringCloudPointId.Value;
							mpt.MonitoringCloudPointId = ((IMonitoringPointBase)p).MonitoringCloudPointId.Value;

							if (thresholds._2D != null)
							{
								mpt._2D = monitoringMapper.Map(thresholds._2D);
							}
							else
							{
								dto.Delete2D = true;
							}
							if (thresholds._3D != null)
							{
								mpt._3D = monitoringMapper.Map(thresholds._3D);
							}
							else
							{
								dto.Delete3D = true;
							}
							if (thresholds.Easting != null)
							{
								mpt.Easting = monitoringMapper.Map(thresholds.Easting);
							}
							else
							{
								dto.DeleteEasting = true;
							}
							if (thresholds.Elevation != null)
							{
								mpt.Elevation = monitoringMapper.Map(thresholds.Elevation);
							}
							else
							{
								dto.DeleteElevation = true;
							}
							if (thresholds.Northing != null)
							{
								mpt.Northing = monitoringMapper.Map(thresholds.Northing);
							}
							else
							{
								dto.DeleteNorthing = true;
							}

							// A delete entry is queued only when all five axes are absent from the
							// fetched thresholds.
							if (dto.Delete2D && dto.Delete3D && dto.DeleteEasting && dto.DeleteElevation && dto.DeleteNorthing)
							{
								// The point tasks run concurrently and List is not thread-safe, so
								// each shared list is locked while adding.
								lock (thresholdsToDelete)
								{
									thresholdsToDelete.Add(dto);
								}
							}

							// IsEmpty decides whether any mapped axis is worth sending.
							if (!mpt.IsEmpty())
							{
								lock (thresholdsToCreateOrUpdate)
								{
									thresholdsToCreateOrUpdate.Add(mpt);
								}
							}
						}
					}
				}));

			// Runs only after every point task has finished, so both lists are complete before the
			// batches are sent.
			await Task.WhenAll(
				_thresholdsManager.DeletePointLatestThresholdsAsync(thresholdsToDelete, monitoringProject.BrimetoConnectProjectId),
				_thresholdsManager.CreateOrUpdatePointLatestThresholdsAsync(thresholdsToCreateOrUpdate, monitoringProject.BrimetoConnectProjectId)
			);
		}
	}
}
