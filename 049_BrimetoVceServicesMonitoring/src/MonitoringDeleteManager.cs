/*
 * Keeps a project's monitoring data consistent after a point is deleted or renamed, or after a
 * monitoring object is deleted. Each method first looks up the per-project collection or
 * monitoring project through the injected services. It then records what must be removed, from the
 * current epoch or from the cloud. Finally it sets the monitoring project's IsSync to false,
 * flagging the project as out of sync. The class holds no state beyond the four services passed to
 * the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.Services.Monitoring
{
    public class MonitoringDeleteManager : IMonitoringDeleteManager
    {
        private readonly IMonitoringProjectService _monitoringProjectService;
        private readonly IMonitoringService _monitoringService;
        private readonly IMonitoringObjectsCollectionService _monitoringObjectsCollectionService;
        private readonly IMonitoringPointsCollectionService _monitoringPointsCollectionService;

        /// <summary>
        /// The constructor takes the objects-collection service before the monitoring service,
        /// which is not the order the fields are declared in, so positional wiring must follow this
        /// parameter order.
        /// </summary>
        public MonitoringDeleteManager(IMonitoringProjectService monitoringProjectService, IMonitoringObjectsCollectionService monitoringObjectsCollectionService, IMonitoringService monitoringService, IMonitoringPointsCollectionService mMonitoringPointsCollectionService)
        {
            _monitoringProjectService = monitoringProjectService;
            _monitoringService = monitoringService;
            _monitoringObjectsCollectionService = monitoringObjectsCollectionService;
            _monitoringPointsCollectionService = mMonitoringPointsCollectionService;
        }
        /// <summary>
        /// Queues a deleted point id for removal from the current epoch and flags the project as
        /// unsynced.
        /// </summary>
        public void UpdateDependenciesAfterPointDeleteFromCurrentEpoch(string deletedPointId, IProject project)
        {
            IMonitoringPointsCollection monitoringPointsCollection = _monitoringPointsCollectionService.Find(project);
            // Concat builds a new list that replaces the property instead of changing the existing
            // one. The id is not checked for duplicates, so deleting "P1" twice leaves "P1" in the
            // list twice.
            monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch = monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch.Concat(new List<string> { deletedPointId }).ToList();
            _monitoringProjectService.FindMonitoringProject(project).IsSync = false;
        }

        /// <summary>
        /// Detaches a deleted monitoring object from its points and parents, then queues it for
        /// deletion from the cloud.
        /// </summary>
        public void DeleteDependenciesAfterMonitoringObjectDelete(uint objectSerial, IProject project)
        {
            var monitoringObjectsCollection = _monitoringObjectsCollectionService.Find(project);
            var monitoringProject = _monitoringProjectService.FindMonitoringProject(project);
            // SingleOrDefault throws if more than one member has this serial.
            var monitoringObjectToRemove = monitoringObjectsCollection.Members.SingleOrDefault(a => a.SerialNumber == objectSerial);
            _monitoringService.UnlinkMonitoringPointsFromObject(objectSerial, monitoringObjectToRemove.MonitoringPointsSerials, monitoringProject);
            // Parents are flagged unsynced first, while they are still listed on the object; the
            // next step removes those same parents by serial.
            monitoringObjectToRemove.ParentMonitoringObjects.ForEach(a => a.IsSync = false);
            monitoringObjectToRemove.RemoveParentObjects(monitoringObjectToRemove.ParentMonitoringObjects.Select(parent=>parent.SerialNumber));
            // The object is only marked for cloud deletion here, with the serial wrapped in a
            // one-element array.
            monitoringObjectsCollection.MarkObjectsToDeleteFromCloud(new uint[] { objectSerial });
            monitoringProject.IsSync = false;
        }

        /// <summary>
        /// After a rename, queues the old id for removal from the current epoch and drops duplicate
        /// points the rename produced.
        /// </summary>
        public void UpdateDependenciesAfterPointRename(string oldPointId, IProject project)
        {
            IMonitoringPointBase duplicatePoint;
            var monitoringPointsCollection = _monitoringPointsCollectionService.Find(project);
            // Unlike the delete path, this adds to the existing list in place.
            monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch.Add(oldPointId);
            // Finds point ids used by more than one member. For example, ids A, B, A give the
            // single key A. The query is deferred and runs when the loop enumerates it.
            var duplicatePointsKey = monitoringPointsCollection.BaseMonitoringPointsMembers
                            .Select(p => p.PointId)
                            .GroupBy(x => x)
                            .Where(group => group.Count() > 1)
                            .Select(group => group.Key);
            foreach (var duplicateKey in duplicatePointsKey)
            {
                // Single picks the one member with this id that is an IMonitoringPoint and ignores
                // other base point types. If two members share id A and only one is an
                // IMonitoringPoint, that one is removed. It throws if none or several match.
                duplicatePoint = monitoringPointsCollection.BaseMonitoringPointsMembers.Single(a => a is IMonitoringPoint ? a.PointId == duplicateKey : false);
                monitoringPointsCollection.Remove(duplicatePoint.SerialNumber);
            }
            _monitoringProjectService.FindMonitoringProject(project).IsSync = false;
        }
    }
}
