/*
 * Keeps a project's monitoring data in step with a monitoring cloud: the monitoring project
 * record, current-epoch monitoring points, previous-epoch base points, tunnel and station
 * monitoring objects, and their thresholds and displacements. Local edits clear the IsSync flag on
 * the affected points, objects, parent objects and monitoring project, and some of them queue
 * cloud IDs on the collections for deletion or unlinking. SaveFetchedCloudData runs the other way:
 * it rebuilds local state from fetched cloud data, marks its collections synced, and
 * ResetDataAfterSync then empties the queues. Collections are looked up per project through the
 * injected collection services, and points are mostly matched by point ID ignoring case.
 * Severities come from the cloud client and are computed only for points that already carry a
 * cloud ID.
 */
namespace Brimeto.Vce.Services.Monitoring
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.MonSol.ClientLib.Constants;
    using Brimeto.Vce.Alignment.Tunnel;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Data.Monitoring;
    using Brimeto.Vce.Data.Monitoring.DTO;
    using Brimeto.Vce.Data.Monitoring.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Monitoring;
    using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
    using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
    using Brimeto.Vce.Interfaces.Point;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;
    using Brimeto.Vce.Services.Monitoring.DTO;
    using Brimeto.Vce.Services.Monitoring.Exceptions;
    using Brimeto.Vce.Services.Monitoring.Interfaces;
    using Brimeto.Vce.Services.BrimetoConnect;
    using Brimeto.Vce.Utils;

    /// <summary>
    /// Creates and maintains the monitoring points and monitoring objects of a project and tracks their synchronization state.
    /// </summary>
    /// <seealso cref="Brimeto.Vce.Services.Monitoring.Interfaces.IMonitoringService" />
    public class MonitoringService : IMonitoringService
    {
        /// <summary>
        /// Gives each project its monitoring points collection, which holds current-epoch
        /// monitoring points, previous-epoch base points and the pending-deletion lists that the
        /// delete and reset methods edit.
        /// </summary>
        private readonly IMonitoringPointsCollectionService monitoringPointsCollectionService;
        /// <summary>
        /// Gives each project its monitoring objects collection (tunnels and stations); object
        /// links to points are stored as point serial numbers.
        /// </summary>
        private readonly IMonitoringObjectsCollectionService monitoringObjectsCollectionService;
        /// <summary>
        /// Used only by RecalculateSeverities to ask the cloud for severity levels.
        /// </summary>
        private readonly IMonitoringCloudClient monitoringCloudClient;
        private readonly IMonitoringProjectService monitoringProjectService;
        /// <summary>
        /// Converts threshold values in both directions: DTO to IMonitoringThreshold when storing,
        /// and back when preparing a severity evaluation.
        /// </summary>
        private readonly IMonitoringMapper monitoringMapper;
        /// <summary>
        /// Used only by ValidateMonitoringProjectBeforeSynchronization to list the project's
        /// ordinary points.
        /// </summary>
        private readonly Brimeto.Vce.Interfaces.Services.IPointCollectionService pointCollectionService;

        /// <summary>
        /// Used only for licence lookup and project creation in
        /// CreateBrimetoConnectMonitoringProject.
        /// </summary>
        private readonly IBrimetoConnectService mBrimetoConnectService;

        /// <summary>
        /// Used only by CreateOrUpdateVectorSettings to store the vector colours fetched from the
        /// cloud.
        /// </summary>
        private readonly IMonitoringSettingsService monitoringSettingsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoringService"/> class.
        /// </summary>
        /// <param name="monitoringPointsCollectionService">The point collection service.</param>
        /// <param name="monitoringCloudClient">The monitoring cloud client.</param>
        /// <param name="monitoringProjectService">The monitoring project service.</param>
        /// <param name="monitoringObjectsCollectionService">The monitoring object collection service.</param>
        /// <param name="monitoringMapper">The monitoring mapper.</param>
        /// <param name="pointCollectionService">Point collection service.</param>
        public MonitoringService(
            IMonitoringPointsCollectionService monitoringPointsCollectionService,
            IMonitoringCloudClient monitoringCloudClient,
            IMonitoringProjectService monitoringProjectService,
            IMonitoringObjectsCollectionService monitoringObjectsCollectionService,
            IMonitoringMapper monitoringMapper,
            Brimeto.Vce.Interfaces.Services.IPointCollectionService pointCollectionService,
            IBrimetoConnectService mBrimetoConnectService,
            IMonitoringSettingsService monitoringSettingsService)
        {
            // Dependencies are stored as given and none is checked for null, so a missing one only
            // shows up when a method that uses it runs.
            this.monitoringPointsCollectionService = monitoringPointsCollectionService;
            this.monitoringCloudClient = monitoringCloudClient;
            this.monitoringProjectService = monitoringProjectService;
            this.monitoringObjectsCollectionService = monitoringObjectsCollectionService;
            this.monitoringMapper = monitoringMapper;
            this.pointCollectionService = pointCollectionService;
            this.mBrimetoConnectService = mBrimetoConnectService;
            this.monitoringSettingsService = monitoringSettingsService;
        }

        /// <summary>
        /// Picks a licence and creates a cloud project under it. It throws
        /// InvalidConnectLicenseException when there are no licences or when no licence with the
        /// largest quota has a free slot.
        /// </summary>
        public ProjectInfo CreateBrimetoConnectMonitoringProject(string projectName)
        {
            // ToList materializes the licences once, so Any, Max and FirstOrDefault below all work
            // on one fetched list and not on repeated calls.
            var licenses = this.mBrimetoConnectService.GetLicenses(null).ToList();
            if (!licenses.Any())
            {
                throw new InvalidConnectLicenseException();
            }

            // Only licences with the largest quota are candidates. With quotas 5, 10 and 10 and
            // used counts 1, 10 and 3, the maximum is 10, the first candidate is full, and the
            // third is chosen. A licence with a smaller quota is never chosen, even if it has free
            // slots.
            var maxProjectsInLicense = licenses.Max(lic => lic.maxProjects);
            var license = licenses.FirstOrDefault(lic =>
                lic.maxProjects == maxProjectsInLicense
                && lic.usedProjects < lic.maxProjects);
            // Reached when every licence with the largest quota is already fully used.
            if (license == null)
            {
                throw new InvalidConnectLicenseException();
            }

            return this.mBrimetoConnectService.CreateProject(projectName, license.id, null);
        }

        /// <summary>
        /// Throws when the project has no monitoring project. Otherwise it stores the epoch and
        /// marks the project unsynced. Every current monitoring point is also marked unsynced so
        /// that all of them are sent again with the new epoch.
        /// </summary>
        public void SetMonitoringProjectEpochTimestamp(DateTime monitoringEpochUtc, IProject project)
        {
            var setTimestampto = this.monitoringProjectService.FindMonitoringProject(project);
            if (setTimestampto == null)
            {
                throw new InvalidOperationException("Can't set timestamp to the project, because it's not a Vector or MonSol project.");
            }

            setTimestampto.MonitoringEpochUtc = monitoringEpochUtc;
            setTimestampto.IsSync = false;
            // With no points collection yet, the project flag alone records the change.
            var collection = this.monitoringPointsCollectionService.Find(project);
            if (collection == null)
            {
                return;
            }

            collection.MonitoringPoints.ForEach(m => m.IsSync = false);
        }

        /// <summary>
        /// Creates the monitoring project if needed and stores its cloud project ID, name and,
        /// optionally, its epoch. The sync state depends on whether a cloud ID was already stored
        /// before this call.
        /// </summary>
        public IMonitoringProject SetMonitoringProject(
            IProject project,
            string brimetoConnectProjectId,
            string name,
            DateTime? monitoringEpochUtc)
        {
            var monitoringProject = this.monitoringProjectService.FindOrCreateMonitoringProject(project);
            // With no cloud ID stored yet, the project is marked synced. If an ID already existed,
            // the project and all its current points are marked unsynced so that the change is
            // pushed.
            if (string.IsNullOrEmpty(monitoringProject.BrimetoConnectProjectId))
            {
                monitoringProject.IsSync = true;
            }
            else
            {
                var collection = this.monitoringPointsCollectionService.Find(project);
                monitoringProject.IsSync = false;
                if (collection != null)
                {
                    collection.MonitoringPoints.ForEach(m => m.IsSync = false);
                }
            }

            // The new ID and name are assigned after the sync check, so the check above sees the
            // previous ID.
            monitoringProject.BrimetoConnectProjectId = brimetoConnectProjectId;
            monitoringProject.Name = name;
            // A null epoch leaves any stored epoch unchanged.
            if (!monitoringEpochUtc.HasValue)
            {
                return monitoringProject;
            }

            // Rebuilds the value with the seconds-precision DateTime constructor, which drops
            // sub-second ticks and yields DateTimeKind.Unspecified. For example, 12:30:45.678 is
            // stored as 12:30:45.000.
            monitoringProject.MonitoringEpochUtc = new DateTime(
                monitoringEpochUtc.Value.Year,
                monitoringEpochUtc.Value.Month,
                monitoringEpochUtc.Value.Day,
                monitoringEpochUtc.Value.Hour,
                monitoringEpochUtc.Value.Minute,
                monitoringEpochUtc.Value.Second);

            return monitoringProject;
        }

        /// <summary>
        /// Deletes points in collections.
        /// </summary>
        /// <param name="pointsToDelete">The points to delete.</param>
        /// <param name="project">The project.</param>
        /// <param name="deleteOnlyCurrentEpoch">if set to <c>true</c> [delete only current epoch].</param>
        /// <param name="updateSyncStatus">if set to <c>true</c>, project will be set as out of sync.</param>
        public void DeleteMonitoringPoints(IEnumerable<IMonitoringPointBase> pointsToDelete, IProject project, bool deleteOnlyCurrentEpoch, bool updateSyncStatus)
        {
            // Both collections are used without a null check on the points collection, so the
            // project must already have one. The objects collection may be missing.
            var monitoringPointsCollection = this.monitoringPointsCollectionService.Find(project);
            var monitoringObjectsCollection = this.monitoringObjectsCollectionService.Find(project);

            // With updateSyncStatus false, as SaveFetchedCloudData uses it, the points are only
            // removed locally. Nothing is queued for the cloud and no sync flags change.
            if (updateSyncStatus)
            {
                // Only points that already have a cloud ID are queued, because the others never
                // reached the cloud. The current-epoch list stores point IDs (strings), while the
                // complete-deletion list stores cloud IDs (ints).
                if (deleteOnlyCurrentEpoch)
                {
                    monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch = monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch
                        .Concat(pointsToDelete.Where(p => p.MonitoringCloudPointId.HasValue).Select(p => p.PointId))
                        .ToList();
                }
                else
                {
                    monitoringPointsCollection.MembersPointCloudIdsToDeleteCompletly = monitoringPointsCollection.MembersPointCloudIdsToDeleteCompletly
                        .Concat(pointsToDelete.Where(p => p.MonitoringCloudPointId.HasValue).Select(p => p.MonitoringCloudPointId.Value))
                        .ToList();
                }

                // Objects refer to points by serial number, so each deleted point's serial is
                // looked up in every object's serial list.
                foreach (var p in pointsToDelete)
                {
                    if (monitoringObjectsCollection != null)
                    {
                        // mark every object linking the point and its parents as out of sync
                        monitoringObjectsCollection.Members.ForEach(monitoringObject =>
                        {
                            if (!monitoringObject.MonitoringPointsSerials.Contains(p.SerialNumber))
                            {
                                return;
                            }

                            monitoringObject.IsSync = false;
                            monitoringObject.ParentMonitoringObjects.ForEach(parent => parent.IsSync = false);
                        });
                    }
                }

                // Throws if the project has no monitoring project while updateSyncStatus is true.
                this.monitoringProjectService.FindMonitoringProject(project).IsSync = false;
            }

            // remove points after check for members, they needs to be removed from the platform
            pointsToDelete.ForEach(m => monitoringPointsCollection.Remove(m.SerialNumber));
        }

        /// <summary>
        /// Creates the or update monitoring points.
        /// </summary>
        /// <param name="points">The points.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <returns>
        /// Created or updated monitoring points.
        /// </returns>
        public IEnumerable<IMonitoringPoint> CreateMonitoringPoints(IEnumerable<IPoint> points, IMonitoringProject monitoringProject)
        {
            // Adds a current-epoch monitoring point for each input point that has none yet,
            // compared by point ID ignoring case, and returns only the points it created. Input
            // points that already have a monitoring point are skipped silently.
            List<IMonitoringPoint> returnMp = new List<IMonitoringPoint>();
            // The collection is reached through the monitoring project's site's hosting project
            // and is created if it doesn't exist.
            var monitoringObjectsCollection = this.monitoringPointsCollectionService.FindOrCreate(monitoringProject.GetSite().HostingProject);

            foreach (var point in points)
            {
                // SingleOrDefault throws if two monitoring points already share the ID ignoring
                // case. ValidateMonitoringProjectBeforeSynchronization reports such duplicates
                // among base points.
                if (monitoringObjectsCollection.MonitoringPoints.SingleOrDefault(mp => string.Equals(mp.PointId, point.PointID, StringComparison.OrdinalIgnoreCase)) == null)
                {
                    // The base-point lookup runs before Add, so the new, still unnamed point
                    // cannot be among the matches.
                    var baseMonitoringPoint = monitoringObjectsCollection.BaseMonitoringPointsMembers.SingleOrDefault(bp => string.Equals(bp.PointId, point.PointID, StringComparison.OrdinalIgnoreCase));
                    var monitoringPoint = (IMonitoringPoint)monitoringObjectsCollection.Add(typeof(MonitoringPoint));

                    // A base point with the same ID is a point from a previous epoch. It is
                    // replaced by the new point, which inherits its thresholds. Its ID is also
                    // taken off the pending current-epoch deletion list, so a deletion queued by
                    // DeleteMonitoringPoints is dropped.
                    if (baseMonitoringPoint != null)
                    {
                        //// copy data for new point if exists from past epoch
                        baseMonitoringPoint.DuplicateThresholds(monitoringPoint);
                        monitoringObjectsCollection.Remove(baseMonitoringPoint.SerialNumber);
                        monitoringObjectsCollection.MembersPointIdsToDeleteFromCurrentEpoch.Remove(baseMonitoringPoint.PointId);
                    }

                    // The input point must implement ISnapIn, or this cast throws. Its serial
                    // number links the monitoring point back to its source point.
                    monitoringPoint.ParentPointSerialNumber = ((ISnapIn)point).SerialNumber;
                    monitoringPoint.PointId = point.PointID;
                    monitoringPoint.IsSync = false;
                    returnMp.Add(monitoringPoint);
                    // The project is marked unsynced only when at least one point is actually
                    // created.
                    monitoringProject.IsSync = false;
                }
            }

            return returnMp;
        }

        /// <summary>
        /// Create or update monitoring points for convergence.
        /// </summary>
        /// <param name="points">Points to convert to monitoring points points.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <returns>
        /// Convergence  monitoring  point.
        /// </returns>
        public IEnumerable<ITunnelConvergenceMonitoringPoint> CreateConvergenceMonitoringPoint(IEnumerable<IPoint> points, IMonitoringProject monitoringProject)
        {
            // Creates a tunnel convergence monitoring point for each input point that doesn't
            // already have one, and returns the created points. An ordinary monitoring point with
            // the same ID is replaced instead of blocking the creation.
            var returnList = new List<ITunnelConvergenceMonitoringPoint>();
            var monitoringObjectsCollection = this.monitoringPointsCollectionService.FindOrCreate(monitoringProject.GetSite().HostingProject);

            foreach (var point in points)
            {
                if (monitoringObjectsCollection.MonitoringPoints.OfType<ITunnelConvergenceMonitoringPoint>()
                        .SingleOrDefault(cp => string.Equals(cp.PointId, point.PointID, StringComparison.OrdinalIgnoreCase)) == null)
                {
                    // Both lookups run before Add, so the new point is not yet a candidate. Either
                    // lookup throws if it finds more than one match.
                    var mp = monitoringObjectsCollection.MonitoringPoints.SingleOrDefault(m
                        => string.Equals(m.PointId, point.PointID, StringComparison.OrdinalIgnoreCase));
                    var baseMonitoringPoint = monitoringObjectsCollection.BaseMonitoringPointsMembers.SingleOrDefault(bp
                        => string.Equals(bp.PointId, point.PointID, StringComparison.OrdinalIgnoreCase));
                    var monitoringPoint = (ITunnelConvergenceMonitoringPoint)monitoringObjectsCollection.Add(typeof(TunnelConvergenceMonitoringPoint));

                    // An existing current-epoch point is removed without copying its thresholds.
                    // Thresholds are copied from a previous-epoch base point only when no current
                    // point exists.
                    if (mp != null)
                    {
                        monitoringObjectsCollection.Remove(mp.SerialNumber);
                    }
                    else if (baseMonitoringPoint != null)
                    {
                        baseMonitoringPoint.DuplicateThresholds(monitoringPoint);
                        monitoringObjectsCollection.Remove(baseMonitoringPoint.SerialNumber);
                    }

                    monitoringPoint.ParentPointSerialNumber = ((ISnapIn)point).SerialNumber;
                    monitoringPoint.PointId = point.PointID;
                    monitoringPoint.IsSync = false;
                    returnList.Add(monitoringPoint);
                    monitoringProject.IsSync = false;
                }
            }

            return returnList;
        }

        /// <summary>
        /// Creates prev epoch monitoring points based on data from project awaited for update.
        /// </summary>
        /// <param name="pointsToCreate">The readonly monitoring points to create.</param>
        /// <param name="tunnels">The tunnel.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <returns>
        /// Created monitoring objects.
        /// </returns>
        public IEnumerable<IMonitoringPointBase> CreatePrvEpochMonitoringPoints(IEnumerable<ReadonlyMonitoringPointDto> pointsToCreate, List<TunnelWithStationsDto> tunnels, IMonitoringProject monitoringProject)
        {
            var returnList = new List<IMonitoringPointBase>();
            // Creates previous-epoch base points for read-only cloud points that have no base
            // point with the same ID yet, and returns the created points. Input points that
            // already have a base point are skipped.
            var monitoringObjectsCollection = this.monitoringPointsCollectionService.FindOrCreate(monitoringProject.GetSite().HostingProject);

            foreach (var point in pointsToCreate)
            {
                if (monitoringObjectsCollection.BaseMonitoringPointsMembers.SingleOrDefault(bp
                    => string.Equals(bp.PointId, point.PointId, StringComparison.OrdinalIgnoreCase)) == null)
                {
                    IMonitoringPointBase monitoringPoint = null;

                    // A point becomes a convergence base point when any station of any given
                    // tunnel links its cloud ID. This test reads MonitoringCloudPointId.Value, so
                    // when tunnels is not null every input point must carry a cloud ID. A null or
                    // empty tunnels list always produces plain base points.
                    if (tunnels != null
                        && tunnels.SelectMany(t => t.Stations).Any(s => s.LinkedPoints.Select(lp => lp.MonitoringCloudPointId).Contains((int)point.MonitoringCloudPointId.Value)))
                    {
                        monitoringPoint = (ITunnelConvergenceMonitoringPointBase)monitoringObjectsCollection.Add(typeof(TunnelConvergenceMonitoringPointBase));
                    }
                    else
                    {
                        monitoringPoint = (IMonitoringPointBase)monitoringObjectsCollection.Add(typeof(MonitoringPointBase));
                    }

                    // Base points keep only the cloud ID and point ID. They have no parent-point
                    // serial and are not marked unsynced.
                    monitoringPoint.MonitoringCloudPointId = point.MonitoringCloudPointId;
                    monitoringPoint.PointId = point.PointId;
                    returnList.Add(monitoringPoint);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Determines whether creating monitoring convergence point is allowed for point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="project">The project.</param>
        /// <returns>
        /// bool value whether to allow or not.
        /// </returns>
        public bool CanCreateConvergencePoint(IPoint point, IProject project)
        {
            // Returns true only for a point with a 1D, 2D or 3D position that has no convergence
            // monitoring point yet. An existing ordinary monitoring point does not block this,
            // because CreateConvergenceMonitoringPoint replaces it.
            if (point == null)
            {
                return false;
            }

            var monitoringPointCollection = this.monitoringPointsCollectionService.Find(project);
            if (monitoringPointCollection != null)
            {
                if (monitoringPointCollection.MonitoringPoints.OfType<ITunnelConvergenceMonitoringPoint>().Any(cp
                    => string.Equals(cp.PointId, point.PointID, StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
            }

            return point.Position.Is1D || point.Position.Is2D || point.Position.Is3D;
        }

        /// <summary>
        /// Determines whether it's possible to monitor the specified point. It's not possible to monitor the point if there already is a monitoring point of this point or if the
        /// point is already on some object.
        /// </summary>
        /// <param name="point">The point to convert.</param>
        /// <param name="project">The project.</param>
        /// <returns>
        ///   <c>true</c> if the specified point is monitorable; otherwise, <c>false</c>.
        /// </returns>
        public bool CanPointBeMonitored(IPoint point, IProject project)
        {
            // Returns false for null, for a point that already has a current monitoring point, and
            // for a point already linked to any monitoring object. Otherwise the answer depends
            // only on the position's dimension.
            if (point == null)
            {
                return false;
            }

            var monitoringPointCollection = this.monitoringPointsCollectionService.Find(project);
            if (monitoringPointCollection != null)
            {
                if (monitoringPointCollection.MonitoringPoints.Any(mp => string.Equals(mp.PointId, point.PointID, StringComparison.OrdinalIgnoreCase)))
                {
                    return false;
                }
            }

            var moCollection = this.monitoringObjectsCollectionService.Find(project);
            if (moCollection != null)
            {
                // Checks the object links too, so a point reached only through a tunnel station
                // still counts as monitored.
                if (moCollection.Members.Any(mo => mo.MonitoringPoints.Any(p => string.Equals(p.PointId, point.PointID, StringComparison.OrdinalIgnoreCase))))
                {
                    return false;
                }
            }

            return point.Position.Is1D || point.Position.Is2D || point.Position.Is3D;
        }

        /// <summary>
        /// Creates new or updates existing Monitoring point displacements.
        /// </summary>
        /// <param name="displacements">The displacements.</param>
        /// <param name="monitoringPointsCollection">The monitoring point collection.</param>
        public void CreateOrUpdateDisplacements(IEnumerable<MonitoringPointDisplacementDto> displacements, IMonitoringPointsCollection monitoringPointsCollection)
        {
            // Copies fetched displacements onto the current monitoring points and then
            // re-evaluates each updated point's severities. Points without a displacement entry
            // keep their old values.
            if (monitoringPointsCollection == null)
            {
                return;
            }

            monitoringPointsCollection.MonitoringPoints.ForEach(mp =>
            {
                // The match uses the parent point's ID ignoring case, and the first entry wins
                // when several share an ID. Each point's ParentPoint must be resolvable here.
                var displacementBase = displacements.FirstOrDefault(d => string.Equals(d.PointId, mp.ParentPoint.PointID, StringComparison.OrdinalIgnoreCase));
                if (displacementBase == null)
                {
                    return;
                }

                // The cloud ID is assigned first because RecalculateSeverities does nothing for
                // points without one.
                mp.MonitoringCloudPointId = displacementBase.MonitoringCloudPointId;
                mp.Displacement.DeltaEasting = displacementBase.DeltaEasting;
                mp.Displacement.DeltaElevation = displacementBase.DeltaElevation;
                mp.Displacement.DeltaNorthing = displacementBase.DeltaNorthing;
                mp.Displacement.Delta2D = displacementBase.Delta2D;
                mp.Displacement.Delta3D = displacementBase.Delta3D;
                mp.Displacement.ReferenceDateUtc = displacementBase.ReferenceDateUtc;
                this.RecalculateSeverities(mp);
            });
        }

        /// <summary>
        /// Determines whether Monitoring point threshold can be updated. It depends on whether its monitoring point is uploaded to the platform.
        /// </summary>
        /// <param name="monitoringPoint">The monitoring point.</param>
        /// <returns>
        /// Value indicating whether Monitoring point threshold can be updated.
        /// </returns>
        public bool CanThresholdBeUpdated(IMonitoringPoint monitoringPoint)
        {
            // Thresholds are editable only after the point has a cloud ID, meaning it has been
            // uploaded.
            return monitoringPoint.MonitoringCloudPointId.HasValue;
        }

        /// <summary>
        /// Marks related monitoring point as unsynced if threshold has been modified.
        /// </summary>
        /// <param name="monitoringPoint">monitoring point for which threshold has changed.</param>
        /// <param name="project">The project.</param>
        public void RecalculateDependenciesAfterChangeThreshold(IMonitoringPoint monitoringPoint, IProject project)
        {
            // Severities are re-evaluated first with the changed thresholds. Then the point and
            // its monitoring project are marked unsynced. The project must have a monitoring
            // project.
            this.RecalculateSeverities(monitoringPoint);

            var monitoringProject = this.monitoringProjectService.FindMonitoringProject(project);
            monitoringPoint.IsSync = false;
            monitoringProject.IsSync = false;
        }

        /// <summary>
        /// Marks related monitoring point and monitoring object as unsynced if threshold of the station to reference system has been modified.
        /// </summary>
        /// <param name="monitoringPoint">monitoring point for which threshold has changed.</param>
        /// <param name="threshold">The threshold.</param>
        /// <param name="project">The project.</param>
        public void RecalculateDependenciesAfterChangeStationThreshold(IMonitoringPoint monitoringPoint, IStationPointThresholds threshold, IProject project)
        {
            // Like the point-threshold variant, but it also marks the station object the threshold
            // belongs to, and that station's parent objects, unsynced.
            this.RecalculateSeverities(monitoringPoint);

            var monitoringProject = this.monitoringProjectService.FindMonitoringProject(project);
            threshold.MonitoringObject.IsSync = false;
            threshold.MonitoringObject.ParentMonitoringObjects.ForEach(mo => mo.IsSync = false);
            monitoringPoint.IsSync = false;
            monitoringProject.IsSync = false;
        }

        /// <summary>
        /// Recalculates displacement for monitoring point.
        /// </summary>
        /// <param name="point">The point.</param>
        public void RecalculateSeverities(IMonitoringPoint point)
        {
            // Points without a cloud ID keep their previous severity values. Points with one get
            // new values from the cloud client, which evaluates the current displacement against
            // the point's own thresholds.
            if (point.MonitoringCloudPointId.HasValue)
            {
                // The displacement and its ReferenceDateUtc are sent together with the parent
                // point's ID and the cloud ID, the same shape that CreateOrUpdateDisplacements
                // receives from the cloud.
                var mapped = new MonitoringPointDisplacementDto
                {
                    Delta2D = point.Displacement?.Delta2D,
                    Delta3D = point.Displacement?.Delta3D,
                    DeltaEasting = point.Displacement?.DeltaEasting,
                    DeltaElevation = point.Displacement?.DeltaElevation,
                    DeltaNorthing = point.Displacement?.DeltaNorthing,
                    PointId = point.ParentPoint.PointID,
                    MonitoringCloudPointId = point.MonitoringCloudPointId.Value,
                    ReferenceDateUtc = point.Displacement.ReferenceDateUtc
                };
                var threshold = this.PrepareThresholdForEvaluation(point);

                var sev = this.monitoringCloudClient.EvaluateSeverity(mapped, threshold);
                // Each severity from the cloud result is cast to uint before it is stored, along
                // with the time of the evaluation.
                point.Displacement.Severities.Easting = (uint)sev.Easting;
                point.Displacement.Severities.Elevation = (uint)sev.Elevation;
                point.Displacement.Severities.Max = (uint)sev.Max;
                point.Displacement.Severities.Northing = (uint)sev.Northing;
                point.Displacement.Severities._2D = (uint)sev._2D;
                point.Displacement.Severities._3D = (uint)sev._3D;
                point.Displacement.Severities.EvaluationTimestamp = sev.EvaluationTimestamp;
            }
        }

        /// <summary>
        /// Creates or update station monitoring point thresholds. If threshold to monitoring point does not exist new will be created.
        /// </summary>
        /// <param name="thresholds">The thresholds.</param>
        /// <param name="project">The project.</param>
        public void CreateOrUpdateStationPointThresholds(IEnumerable<StationPointThresholdsDto> thresholds, IProject project)
        {
            // For each DTO it finds the base point by point ID ignoring case and the station by
            // exact double equality of Position. It then updates that pair's station threshold,
            // creating it if missing.
            var monitoringPointsCollection = this.monitoringPointsCollectionService.Find(project);
            var monitoringObjectsCollection = this.monitoringObjectsCollectionService.Find(project);
            foreach (var threshold in thresholds)
            {
                // find a base Mp, because current mp could not be nullable for new mps
                var currentMp = monitoringPointsCollection.BaseMonitoringPointsMembers
                    .FirstOrDefault(bp => string.Equals(bp.PointId, threshold.PointId, StringComparison.OrdinalIgnoreCase));

                // A threshold with no matching point or station makes the method return at once,
                // so later DTOs aren't processed and the final project sync flag isn't set.
                if (currentMp == null)
                {
                    return;
                }

                var currentStation = monitoringObjectsCollection.Members.OfType<IStationMonitoringObject>()
                .FirstOrDefault(station => station.Position == threshold.StationPosition);
                if (currentStation == null)
                {
                    return;
                }

                // The threshold is keyed by the serial pair (station, point), so each point has at
                // most one threshold per station.
                var thresh = currentMp.MonitoringObjectPointThresholds.OfType<IStationPointThresholds>()
                    .FirstOrDefault(t => t.MonitoringObjectSerialNumber == currentStation.SerialNumber
                    && t.MonitoringPointSerialNumber == currentMp.SerialNumber);

                if (thresh == null)
                {
                    thresh = currentMp.Add<StationPointThresholds>();
                    thresh.MonitoringPointSerialNumber = currentMp.SerialNumber;
                    thresh.MonitoringObjectSerialNumber = currentStation.SerialNumber;
                }

                // All three components are replaced, so a null component in the DTO is mapped and
                // stored as given.
                thresh.Offset = (IMonitoringThreshold)this.monitoringMapper.Map(threshold.Offset);
                thresh.Station = (IMonitoringThreshold)this.monitoringMapper.Map(threshold.Station);
                thresh.Vertical = (IMonitoringThreshold)this.monitoringMapper.Map(threshold.Vertical);
                // Sync flags are changed only when the base point is also a current-epoch
                // monitoring point. A previous-epoch point gets its threshold updated silently.
                var mp = currentMp as IMonitoringPoint;
                if (mp != null)
                {
                    mp.IsSync = false;
                    currentStation.IsSync = false;

                    // also parent object and tunnel object needs to be updated
                    currentStation.ParentMonitoringObjects.ForEach(mo => mo.IsSync = false);
                }
            }

            // Reached only when every DTO found its point and station. It throws if the project
            // has no monitoring project.
            this.monitoringProjectService.FindMonitoringProject(project).IsSync = false;
        }

        /// <summary>
        /// Creates or update monitoring point thresholds.
        /// </summary>
        /// <param name="thresholds">The thresholds.</param>
        /// <param name="monitoringPointsCollection">The monitoring points collection.</param>
        public void CreateOrUpdateThresholds(IEnumerable<MonitoringPointThresholdDto> thresholds, IMonitoringPointsCollection monitoringPointsCollection)
        {
            // Replaces all five axis thresholds of each matching current point and re-evaluates
            // its severities. DTOs whose point ID matches no parent point are skipped.
            if (monitoringPointsCollection == null)
            {
                return;
            }

            foreach (var threshold in thresholds)
            {
                // The match uses the parent point's ID ignoring case, and the first matching point
                // is updated.
                var point = monitoringPointsCollection.MonitoringPoints.FirstOrDefault(mp => string.Equals(mp.ParentPoint.PointID, threshold.PointId, StringComparison.OrdinalIgnoreCase));
                if (point == null)
                {
                    continue;
                }

                point.Thresholds.Northing = (IMonitoringThreshold)this.monitoringMapper.Map(threshold.Northing);
                point.Thresholds.Easting = (IMonitoringThreshold)this.monitoringMapper.Map(threshold.Easting);
                point.Thresholds.Elevation = (IMonitoringThreshold)this.monitoringMapper.Map(threshold.Elevation);
                point.Thresholds._2D = (IMonitoringThreshold)this.monitoringMapper.Map(threshold._2D);
                point.Thresholds._3D = (IMonitoringThreshold)this.monitoringMapper.Map(threshold._3D);
                this.RecalculateSeverities(point);
            }
        }

        /// <summary>
        /// Creates a tunnels monitoring objects.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <param name="monitoringCloudObjectId">The monitoring cloud object identifier.</param>
        /// <returns>
        /// Instance of tunnels monitoring objects.
        /// </returns>
        public ITunnelMonitoringObject CreateTunnelMonitoringObject(string name, IMonitoringProject monitoringProject, long? monitoringCloudObjectId = null)
        {
            // With a cloud ID, an existing tunnel with exactly the same name (case-sensitive) is
            // reused, so fetching the same data twice doesn't duplicate tunnels. Without one, a
            // new tunnel is always added.
            var objectsCollection = this.monitoringObjectsCollectionService.FindOrCreate(monitoringProject.GetSite().HostingProject);
            ITunnelMonitoringObject returnTunnel;
            if (monitoringCloudObjectId.HasValue)
            {
                var tunnel = objectsCollection.Members.OfType<ITunnelMonitoringObject>()
                    .FirstOrDefault(t => t.Name == name);
                if (tunnel == null)
                {
                    tunnel = (ITunnelMonitoringObject)objectsCollection.Add(typeof(TunnelMonitoringObject));
                }

                returnTunnel = tunnel;
            }
            else
            {
                returnTunnel = (ITunnelMonitoringObject)objectsCollection.Add(typeof(TunnelMonitoringObject));
            }

            returnTunnel.Name = name;
            returnTunnel.MonitoringCloudObjectId = monitoringCloudObjectId;
            // A tunnel that came from the cloud is marked synced. A locally created tunnel and its
            // project are marked unsynced so that the tunnel is uploaded.
            if (monitoringCloudObjectId == null)
            {
                returnTunnel.IsSync = false;
                monitoringProject.IsSync = false;
            }
            else
            {
                returnTunnel.IsSync = true;
            }

            return returnTunnel;
        }

        /// <summary>
        /// Creates a tunnel stations monitoring objects.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="parentTunnelMonitoringObjectSerialNumber">The parent tunnel monitoring object serial number.</param>
        /// <param name="linkedPoints">The linked points.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <param name="monitoringCloudObjectId">The monitoring cloud object identifier.</param>
        /// <returns>
        /// Instance of tunnel stations monitoring objects.
        /// </returns>
        /// <exception cref="System.ArgumentException">Tunnel parent object with serial number '{parentTunnelMonitoringObjectSerialNumber}' can not be found.".</exception>
        public IMonitoringObject CreateTunnelStationMonitoringObject(double position, uint parentTunnelMonitoringObjectSerialNumber, IEnumerable<IMonitoringPointBase> linkedPoints, IMonitoringProject monitoringProject, long? monitoringCloudObjectId = null)
        {
            // The parent must be a tunnel object in this project's collection, otherwise
            // ArgumentException is thrown before anything is added.
            var objectsCollection = this.monitoringObjectsCollectionService.FindOrCreate(monitoringProject.GetSite().HostingProject);
            var parentMonitoringObject = (ITunnelMonitoringObject)objectsCollection.Members
                .FirstOrDefault(mo =>
                    mo is ITunnelMonitoringObject && mo.SerialNumber == parentTunnelMonitoringObjectSerialNumber);

            if (parentMonitoringObject == null)
            {
                throw new ArgumentException($"Tunnel parent object with serial number '{parentTunnelMonitoringObjectSerialNumber}' can not be found.");
            }

            IStationMonitoringObject returnStation;
            if (monitoringCloudObjectId.HasValue)
            {
                // A cloud station is reused only if its Position equals the given value exactly
                // and its single parent is this tunnel. Single throws for a matched station that
                // has no parent or more than one.
                IStationMonitoringObject station = objectsCollection.Members.OfType<StationMonitoringObject>().FirstOrDefault(s => s.Position == position && s.ParentObjectsSerials.Single() == parentTunnelMonitoringObjectSerialNumber);
                if (station == null)
                {
                    station = (IStationMonitoringObject)objectsCollection.Add(typeof(StationMonitoringObject));
                }

                returnStation = station;
            }
            else
            {
                returnStation = (IStationMonitoringObject)objectsCollection.Add(typeof(StationMonitoringObject));
            }

            // The name comes from double.ToString with the current culture, so 12.5 becomes "12.5"
            // or "12,5" depending on the locale.
            returnStation.Name = position.ToString();
            returnStation.MonitoringCloudObjectId = monitoringCloudObjectId;
            returnStation.Position = position;
            // Linked points must implement ISnapIn, because the station stores their serial
            // numbers. Reused stations get these links and the parent added again.
            returnStation.AddMonitoringPoints(linkedPoints.Select(lp => ((ISnapIn)lp).SerialNumber));
            returnStation.AddParentObjects(new[] { parentMonitoringObject.SerialNumber });
            // For a local station, the station, its tunnel and the project are marked unsynced. A
            // cloud station is marked synced and leaves the parent unchanged.
            if (monitoringCloudObjectId == null)
            {
                returnStation.IsSync = false;
                parentMonitoringObject.IsSync = false;
                monitoringProject.IsSync = false;
            }
            else
            {
                returnStation.IsSync = true;
            }

            return returnStation;
        }

        /// <summary>
        /// Removes the tunnel stations from collection.
        /// </summary>
        /// <param name="stationSerialNumbers">The station serial numbers.</param>
        /// <param name="parentTunnelMonitoringObjectSerialNumber">The parent tunnel monitoring object serial number.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        /// <exception cref="System.ArgumentException">Tunnel parent object with serial number '{parentTunnelMonitoringObjectSerialNumber}' can not be found.".</exception>
        public void RemoveTunnelStations(IEnumerable<uint> stationSerialNumbers, uint parentTunnelMonitoringObjectSerialNumber, IMonitoringProject monitoringProject)
        {
            // The objects collection must exist, because Find's result is used directly. The
            // parent tunnel is checked first and ArgumentException is thrown if it is absent.
            var collection = this.monitoringObjectsCollectionService.Find(monitoringProject.GetSite().HostingProject);
            var parentMonitoringObject = (ITunnelMonitoringObject)collection.Members
                .FirstOrDefault(mo =>
                    mo is ITunnelMonitoringObject && mo.SerialNumber == parentTunnelMonitoringObjectSerialNumber);

            if (parentMonitoringObject == null)
            {
                throw new ArgumentException($"Tunnel parent object with serial number '{parentTunnelMonitoringObjectSerialNumber}' can not be found.");
            }

            // Stations are removed by serial number only. This method doesn't check that they
            // belong to the given tunnel.
            stationSerialNumbers.ForEach(s =>
            {
                collection.Remove(s);
            });

            parentMonitoringObject.IsSync = false;
            monitoringProject.IsSync = false;
        }

        /// <summary>
        /// Links the monitoring points to object.
        /// </summary>
        /// <param name="objectSerial">The object serial.</param>
        /// <param name="pointSerialsToUnlink">The point serials to unlink.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        public void LinkMonitoringPointsToObject(uint objectSerial, IEnumerable<uint> pointSerialsToUnlink, IMonitoringProject monitoringProject)
        {
            // The object with this serial must exist, since SingleOrDefault's result is used
            // without a check. The given point serials are added as links, and the object, its
            // parents and the project are marked unsynced.
            var monitoringObject = this.monitoringObjectsCollectionService.Find(monitoringProject.GetSite().HostingProject).Members.SingleOrDefault(mo => mo.SerialNumber == objectSerial);

            monitoringObject.AddMonitoringPoints(pointSerialsToUnlink);
            monitoringObject.IsSync = false;
            monitoringObject.ParentMonitoringObjects.ForEach(parent => parent.IsSync = false);
            monitoringProject.IsSync = false;
        }

        /// <summary>
        /// Unlink monitoring points from the object.
        /// </summary>
        /// <param name="objectSerial">The object serial.</param>
        /// <param name="pointSerialsToUnlink">Serial numbers of points to unlink.</param>
        /// <param name="monitoringProject">The monitoring project.</param>
        public void UnlinkMonitoringPointsFromObject(uint objectSerial, IEnumerable<uint> pointSerialsToUnlink, IMonitoringProject monitoringProject)
        {
            // After the point serials are unlinked from the object, each unlinked point is rebuilt
            // as a standalone point. Ordinary monitoring points become fresh current-epoch points,
            // and every other point becomes a previous-epoch base point with its cloud ID kept.
            var monitoringObject = this.monitoringObjectsCollectionService.Find(monitoringProject.GetSite().HostingProject).Members.SingleOrDefault(mo => mo.SerialNumber == objectSerial);
            monitoringObject.RemoveMonitoringPoints(pointSerialsToUnlink);

            var monitoringPointsCollection = this.monitoringPointsCollectionService.Find(monitoringProject.GetSite().HostingProject);

            // Convert to a list, so the points are resolved before they are removed from the collection
            var monitoringPointsBase = pointSerialsToUnlink.Select(sn =>
                                monitoringPointsCollection.BaseMonitoringPointsMembers.Single(bp => bp.SerialNumber == sn))
                                    .ToList();

            var normalPoints = monitoringPointsBase.OfType<IMonitoringPoint>();
            // Parent points are read before removal, while the monitoring points are still
            // attached to the collection.
            var normalPointsToCreateMonitoringPoints = normalPoints.Select(mp => mp.ParentPoint).ToList();
            // Every resolved point whose ID (lower-cased) isn't the ID of an unlinked ordinary
            // point's parent. For example, unlinking an ordinary point for "P1" (cloud 40) and a
            // convergence base point "P2" (cloud 41) yields ["P2"] here.
            var convergencePointsToDelete = monitoringPointsBase.Where(bp =>
                !normalPointsToCreateMonitoringPoints.Select(cp => cp.PointID.ToLower()).Contains(bp.PointId.ToLower()));

            // Removal happens before re-creation. Otherwise CreateMonitoringPoints would find the
            // old point by ID and skip it.
            pointSerialsToUnlink.ForEach(pointSN => monitoringPointsCollection.Remove(pointSN));

            var monitoringPointsList = this.CreateMonitoringPoints(normalPointsToCreateMonitoringPoints, monitoringProject);

            // An empty, non-null tunnel list makes every re-created point a plain
            // MonitoringPointBase, so it no longer counts as a convergence point.
            this.CreatePrvEpochMonitoringPoints(
                convergencePointsToDelete.Select(p => new ReadonlyMonitoringPointDto
                {
                    MonitoringCloudPointId = p.MonitoringCloudPointId,
                    PointId = p.PointId
                }), new List<TunnelWithStationsDto>(), monitoringProject);

            // mark observations as to delete
            monitoringObject.MonitoringPointsCloudIdsToUnlink = monitoringObject.MonitoringPointsCloudIdsToUnlink
                .Concat(monitoringPointsBase
                    .Where(mp => mp.MonitoringCloudPointId.HasValue)
                    .Select(mp => mp.MonitoringCloudPointId.Value))
                .ToList();

            monitoringObject.IsSync = false;
            monitoringObject.ParentMonitoringObjects.ForEach(parent => parent.IsSync = false);

            monitoringProject.IsSync = false;
            monitoringPointsList.ForEach(cp => cp.IsSync = false);
        }

        /// <summary>
        /// Gets the convergence point station threshold.
        /// </summary>
        /// <param name="convPoint">The conv point.</param>
        /// <returns>threshold in the corridor associated with the monitoring point.</returns>
        public IStationPointThresholds GetConvergencePointStationThreshold(ITunnelConvergenceMonitoringPointBase convPoint)
        {
            // Returns null when the point has no station threshold. SingleOrDefault throws if it
            // has more than one.
            return convPoint.OfType<IStationPointThresholds>().SingleOrDefault();
        }

        /// <summary>
        /// Gets the convergence point default threshold.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="station">The station.</param>
        /// <param name="elevation">The elevation.</param>
        public void GetConvergencePointDefaultThreshold(out MonitoringThresholdDto offset, out MonitoringThresholdDto station, out MonitoringThresholdDto elevation)
        {
            // Each out parameter gets its own new instance with the same values (Gte, yellow 15,
            // red 20, enabled), so a caller can change one without affecting the others.
            offset = new MonitoringThresholdDto
            {
                CompareExpression = CompareExpression.Gte.ToString(),
                Disabled = false,
                Red = 20,
                Yellow = 15
            };
            station = new MonitoringThresholdDto
            {
                CompareExpression = CompareExpression.Gte.ToString(),
                Disabled = false,
                Red = 20,
                Yellow = 15
            };
            elevation = new MonitoringThresholdDto
            {
                CompareExpression = CompareExpression.Gte.ToString(),
                Disabled = false,
                Red = 20,
                Yellow = 15
            };
        }

        /// <summary>
        /// Resets the data after synchronize.
        /// </summary>
        /// <param name="project">The project.</param>
        public void ResetDataAfterSync(IProject project)
        {
            // Empties the pending cloud queues once a sync has pushed them: objects to delete,
            // each object's cloud IDs to unlink, and both point-deletion lists. Calling it before
            // the sync would drop those pending changes.
            var monitoringObjectsCollection = this.monitoringObjectsCollectionService.Find(project);
            if (monitoringObjectsCollection != null)
            {
                monitoringObjectsCollection.ResetObjectsToDelete();
                foreach (var monitoringObject in monitoringObjectsCollection.Members)
                {
                    monitoringObject.MonitoringPointsCloudIdsToUnlink = new List<int>();
                }
            }

            var monitoringPointsCollection = this.monitoringPointsCollectionService.Find(project);
            if (monitoringPointsCollection != null)
            {
                monitoringPointsCollection.MembersPointCloudIdsToDeleteCompletly = new List<int>();
                monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch = new List<string>();
            }
        }

        /// <summary>
        /// Saves the fetched cloud data.
        /// </summary>
        /// <param name="dataToSave">The data to save.</param>
        /// <param name="project">The project.</param>
        public void SaveFetchedCloudData(FetchedMonitoringProjectDataDto dataToSave, IProject project)
        {
            // Applies fetched cloud data in a fixed order. Cloud IDs are set before displacements
            // and thresholds, because severities need them. Base points are created before tunnel
            // stations link them by cloud ID and before station thresholds look them up.
            // Everything is marked synced last.
            var monitoringProject = this.monitoringProjectService.FindMonitoringProject(project);        //// just find don't create a new one because we know that the Monitoring project is already created.
            var monitoringObjectsCollection = this.monitoringObjectsCollectionService.Find(project);
            var monitoringPointsCollection = this.monitoringPointsCollectionService.Find(project);

            // Vector colours are updated only when settings were fetched.
            if (dataToSave.MonitoringProjectSettings != null)
            {
                this.CreateOrUpdateVectorSettings(dataToSave, project);
            }

            // set cloud ID to all points which are in the collections from cloud
            if (dataToSave.ReadonlyMonitoringPoints != null)
            {
                if (monitoringPointsCollection != null)
                {
                    // Every current point gets the cloud ID of the read-only point with the same
                    // ID ignoring case, or null when there is none. Points the cloud doesn't know
                    // therefore lose any stale ID.
                    monitoringPointsCollection.MonitoringPoints.ToList().ForEach(mp =>
                    {
                        mp.MonitoringCloudPointId = dataToSave.ReadonlyMonitoringPoints.FirstOrDefault(rp => string.Equals(rp.PointId, mp.ParentPoint?.PointID, StringComparison.OrdinalIgnoreCase))?.MonitoringCloudPointId;
                    });
                }
            }

            // delete points from current epoch
            if (monitoringPointsCollection != null)
            {
                // Current points with no observation of the same ID are deleted locally. With
                // observations "A" and "b" and points "A", "B" and "C", only "C" is removed. An
                // empty observation list makes All true for every point, so all current points are
                // deleted.
                var pointsToDelete = monitoringPointsCollection.MonitoringPoints.Where(p => dataToSave.Observations.All(o =>
                    string.Compare(o.PointId, p.PointId, true) != 0));

                // updateSyncStatus false removes the points without queuing cloud deletions, since
                // the cloud no longer has them in this epoch.
                this.DeleteMonitoringPoints(pointsToDelete, project, true, false);
            }

            // The tunnel list is passed so that points linked to stations become convergence base
            // points.
            this.CreatePrvEpochMonitoringPoints(dataToSave.ReadonlyMonitoringPoints, dataToSave.Tunnels, monitoringProject);

            if (dataToSave.Displacements != null)
            {
                this.CreateOrUpdateDisplacements(dataToSave.Displacements, monitoringPointsCollection);
            }

            if (dataToSave.MonitoringPointThresholds != null)
            {
                this.CreateOrUpdateThresholds(dataToSave.MonitoringPointThresholds, monitoringPointsCollection);
            }

            if (dataToSave.Tunnels != null)
            {
                foreach (var tunnel in dataToSave.Tunnels)
                {
                    var tun = this.CreateTunnelMonitoringObject(tunnel.Tunnel.Name, monitoringProject, tunnel.Tunnel.MonitoringCloudObjectId);
                    foreach (var station in tunnel.Stations)
                    {
                        // The station's points are the base points whose cloud ID matches one of
                        // its linked-point DTOs. Points with no cloud ID never match.
                        var pointInTunnel = this.monitoringPointsCollectionService.FindOrCreate(project)
                            .BaseMonitoringPointsMembers.Where(lp => station.LinkedPoints.Any(lpDto => lpDto.MonitoringCloudPointId == lp.MonitoringCloudPointId));
                        // Passing the station's cloud ID makes CreateTunnelStationMonitoringObject
                        // reuse an existing station and mark it synced.
                        this.CreateTunnelStationMonitoringObject(station.Position, tun.SerialNumber, pointInTunnel, monitoringProject, station.MonitoringCloudObjectId);
                    }
                }
            }

            if (dataToSave.StationPointThresholds != null)
            {
                this.CreateOrUpdateStationPointThresholds(dataToSave.StationPointThresholds, project);
            }

            // All points and objects are marked synced, including those just created or edited
            // above, because the local state now mirrors the cloud. The monitoring project must
            // exist here.
            if (monitoringPointsCollection != null)
            {
                monitoringPointsCollection.MonitoringPoints.ToList().ForEach(m => m.IsSync = true);
            }

            if (monitoringObjectsCollection != null)
            {
                monitoringObjectsCollection.Members.ToList().ForEach(m => m.IsSync = true);
            }

            monitoringProject.IsSync = true;
        }

        public void CreateOrUpdateVectorSettings(FetchedMonitoringProjectDataDto dataToSave, IProject project)
        {
            // Only the three vector colours are copied into a new settings DTO. Without fetched
            // vector settings nothing is stored.
            var vectorSettingsFromCloud = dataToSave?.MonitoringProjectSettings?.MonitoringVectorSettings;

            if (vectorSettingsFromCloud != null)
            {
                var monitoringProjectSettingsDto = new MonitoringProjectSettingsDto()
                {
                    MonitoringVectorSettings = new MonitoringProjectVectorSettingsDto()
                    {
                        AlarmVectorColor = dataToSave.MonitoringProjectSettings.MonitoringVectorSettings.AlarmVectorColor,
                        WarningVectorColor = dataToSave.MonitoringProjectSettings.MonitoringVectorSettings.WarningVectorColor,
                        OkVectorColor = dataToSave.MonitoringProjectSettings.MonitoringVectorSettings.OkVectorColor
                    }
                };

                this.monitoringSettingsService.UpdateMonitoringProjectSettings(monitoringProjectSettingsDto, project);
            }
        }

        /// <summary>
        /// Validates the maximum number of the monitoring points.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="pointsToCreate">points to create.</param>
        /// <param name="translatedErrorMessage">The translated error message.</param>
        /// <returns>
        /// bool value whether method success and user can create new monitoring points.
        /// </returns>
        public bool ValidateMaximumNumberOfTheMonitoringPoints(IProject project, IEnumerable<IPoint> pointsToCreate, out string translatedErrorMessage)
        {
            // Counts the points to create plus the existing base points that none of them
            // replaces, and fails when the total exceeds the configured maximum. For example,
            // three new points and two existing ones, one of which shares an ID with a new point,
            // give 3 + 1 = 4.
            translatedErrorMessage = string.Empty;
            var currentNumber = pointsToCreate.Count();
            var monitoringPointsCollection = this.monitoringPointsCollectionService.Find(project);
            if (monitoringPointsCollection != null)
            {
                // This Contains test compares IDs case-sensitively, so "p1" and "P1" count as two
                // points here.
                currentNumber += monitoringPointsCollection.BaseMonitoringPointsMembers.Count(x => !pointsToCreate.Select(p => p.PointID).Contains(x.PointId));
            }

            if (currentNumber > Brimeto.Vce.Constructs.IMonitoringConstructs.MaximumPoints)
            {
                // The error text is filled with the maximum from the translated string table, and
                // the method returns false.
                translatedErrorMessage = string.Format(StronglyTypedStringTable.Monitoring_MaximumNumberOfPointsError, Brimeto.Vce.Constructs.IMonitoringConstructs.MaximumPoints);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the points before monitoring.
        /// </summary>
        /// <param name="pointsListToValidate">The points list to validate.</param>
        /// <param name="translatedErrorMessage">The translated error message.</param>
        /// <returns>
        /// bool value whether method success and user can create new monitoring points.
        /// </returns>
        public bool ValidatePointsBeforeMonitoring(IEnumerable<IPoint> pointsListToValidate, out string translatedErrorMessage)
        {
            translatedErrorMessage = string.Empty;
            // Point IDs are compared in lower case, so "P1" and "p1" give 2 points but 1 distinct
            // ID, and the check fails.
            if (pointsListToValidate.Count() != pointsListToValidate.DistinctBy(t => t.PointID.ToLower()).Count())
            {
                translatedErrorMessage = StronglyTypedStringTable.Monitoring_DuplicatedPointError;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the points and corridor before monitoring synchronization.
        /// </summary>
        /// <param name="project">Vce project instance.</param>
        /// <param name="translatedErrorMessage">Error message.</param>
        /// <returns>
        /// True if validation was successful.
        /// </returns>
        public bool ValidateMonitoringProjectBeforeSynchronization(IProject project, out string translatedErrorMessage)
        {
            // Runs three checks in order and returns at the first failure, with its message:
            // duplicate IDs among the project's points with coordinates, duplicate IDs among
            // stored base monitoring points, and duplicate tunnel names across tunnel corridors.
            translatedErrorMessage = string.Empty;
            // The world-view container must be a WorldView, because the tunnel check uses the cast
            // result without a null check.
            var worldView = project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            var pointsCollection = this.pointCollectionService.ProvidePointCollection(project).OfType<Brimeto.Vce.Interfaces.Point.IPointWithCoordinates>();
            if (!this.ValidatePointsBeforeMonitoring(pointsCollection, out translatedErrorMessage))
            {
                return false;
            }

            var monitoredPointCollection = project.ResolveService<IMonitoringPointsCollectionService>().Find(project);
            if (monitoredPointCollection != null)
            {
                // Base points are grouped by lower-cased ID, and every duplicate key is listed in
                // the message, joined by the comma separator constant.
                var duplicatedObject = monitoredPointCollection.BaseMonitoringPointsMembers.GroupBy(x => x.PointId.ToLower())
                    .Where(group => group.Count() > 1)
                    .Select(group => group.Key);
                if (duplicatedObject.Any())
                {
                    translatedErrorMessage = string.Format(StronglyTypedStringTable.Monitoring_DuplicatedMonitoringPointsInOldCorruptedProject, string.Join(Constants.COMMA_SEPARATOR, duplicatedObject));
                    return false;
                }
            }

            // Only corridors with tunnels are included. Names are compared with the default string
            // equality, so "T1" and "t1" count as different.
            var tunnelCorridors = worldView.OfType<TunnelCorridor>().Where(corrid => corrid.HasTunnels);
            var tunnels = tunnelCorridors.SelectMany(corrid => corrid.GetOrCreateTunnelCollection.Tunnels);
            if (tunnels.Count() != tunnels.DistinctBy(t => t.Name).Count())
            {
                translatedErrorMessage = StronglyTypedStringTable.Monitoring_DuplicatedTunnelError;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts the point's five axis thresholds back to DTOs and adds the parent point's ID,
        /// producing the threshold argument that EvaluateSeverity takes together with the
        /// displacement.
        /// </summary>
        private MonitoringPointThresholdDto PrepareThresholdForEvaluation(IMonitoringPoint monitoringPoint)
        {
            var returnedThreshold = new MonitoringPointThresholdDto
            {
                Easting = this.monitoringMapper.Map(monitoringPoint.Thresholds.Easting),
                Elevation = this.monitoringMapper.Map(monitoringPoint.Thresholds.Elevation),
                Northing = this.monitoringMapper.Map(monitoringPoint.Thresholds.Northing),
                PointId = monitoringPoint.ParentPoint.PointID,
                _2D = this.monitoringMapper.Map(monitoringPoint.Thresholds._2D),
                _3D = this.monitoringMapper.Map(monitoringPoint.Thresholds._3D)
            };

            return returnedThreshold;
        }
    }
}
