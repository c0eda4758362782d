/*
 * Assigns a cloud monitoring project and a measurement epoch to the current project as one
 * task-level transaction. It keeps the picked project id, or creates a new cloud project when the
 * id is "-1". When an existing assignment is being changed, it first requires that assignment to
 * be in sync and deletes the old epoch from the cloud. If only the epoch changes, it also clears
 * local tunnel-convergence points, leftover point members and monitoring objects. It then records
 * the new assignment, pushes local points, fetches cloud data, resets and saves it, and commits,
 * with the world view's graphics cache paused throughout.
 */
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.Helper;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Monitoring.ViewModel.Interfaces;

namespace Brimeto.Vce.Monitoring.ViewModel
{
    public partial class AssignMonitoringProjectUiCmdController : IAssignMonitoringProjectUiCmdController 
    {
        /// <summary>
        /// All six services come from the constructor and, being readonly, are never replaced
        /// afterwards.
        /// </summary>
        private readonly IMonitoringService monitoringService;
        private readonly IClientSupport clientSupport;
        private readonly IMonitoringPointsCollectionService monitoringPointsCollectionService;
        private readonly IMonitoringProjectService monitoringProjectService;
        private readonly IMonitoringCloudSynchronizationService monitoringCloudSynchronizationService;
        private readonly IMonitoringObjectsCollectionService monitoringObjectsCollectionService;

        public AssignMonitoringProjectUiCmdController(
            IMonitoringService monitoringService,
            IClientSupport clientSupport,
            IMonitoringPointsCollectionService monitoringPointsCollectionService,
            IMonitoringProjectService monitoringProjectService,
            IMonitoringCloudSynchronizationService monitoringCloudSynchronizationService,
            IMonitoringObjectsCollectionService monitoringObjectsCollectionService)
        {
            this.clientSupport = clientSupport;
            this.monitoringService = monitoringService;
            this.monitoringPointsCollectionService = monitoringPointsCollectionService;
            this.monitoringProjectService = monitoringProjectService;
            this.monitoringCloudSynchronizationService = monitoringCloudSynchronizationService;
            this.monitoringObjectsCollectionService = monitoringObjectsCollectionService;
        }
        
        /// <summary>
        /// Returns at once when no project is selected; otherwise every later step works on the
        /// project currently assumed by the client settings.
        /// </summary>
        public async Task SaveAndSyncMonitoringProjectAsync(ProjectInfo selectedProject, DateTime? selectedEpochUtc)
        {
            IProject project = null;
            IWorldView worldView = null;
            IMonitoringPointsCollection monitoringPointsCollection = null;
            IMonitoringProject monitoringProject = null;
            TransactMethodCall transactMethodCall = null;
            
            try
            {
                if (selectedProject == null)
                {
                    return;
                }

                // An id of "-1" marks a project that does not yet exist in the cloud, so one is
                // created and its id is written back into selectedProject for the steps below.
                if (selectedProject.id == "-1")
                {
                    selectedProject.id = monitoringService.CreateBrimetoConnectMonitoringProject(selectedProject.name).id;
                }
                
                project = clientSupport.InputSettings.AssumedProject;
                // The begin mark is closed by an end mark either on the successful path or on the
                // unsynced early return; an exception reaching the outer blocks skips both.
                project.TransactionManager.AddBeginMark(CommandGranularity.TaskLevel, "Monitoring Project Setup");
                
                monitoringProject = monitoringProjectService.FindMonitoringProject(project);
                monitoringPointsCollection = monitoringPointsCollectionService.Find(project);

                // Changes are gathered through the project's transaction collector; Commit is
                // reached only after every await below succeeds, and Dispose runs in the inner
                // finally either way.
                transactMethodCall = new TransactMethodCall(project.TransactionCollector);

                try
                {
                    worldView = project.GetMemberContainer(MandatoryContainers.WorldView) as IWorldView;

                    try
                    {
                        ((ICanPauseGraphicsCache)worldView).PauseGraphicsCache(true);

                        // Clean-up runs only when a cloud project was already assigned and the
                        // project or the epoch differs. For example, the same id with a stored
                        // epoch of 09:00 and a selected one of 10:00 enters, while a first
                        // assignment, whose id is null, skips straight to recording.
                        if (monitoringProject?.BrimetoConnectProjectId != null &&
                            (monitoringProject.BrimetoConnectProjectId != selectedProject.id ||
                            selectedEpochUtc.Value != monitoringProject.MonitoringEpochUtc))
                        {
                            // Changing an unsynced assignment is refused: the user is warned and
                            // the method returns before Commit. The graphics cache is still
                            // resumed and the transaction disposed by the finally blocks.
                            if (!monitoringProject.IsSync)
                            {
                                clientSupport.MessageBoxService.ShowWarning(
                                    StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Sync_Before_Change,
                                    string.Empty);
                                
                                project.TransactionManager.AddEndMark(CommandGranularity.TaskLevel);
                                return;
                            }

                            if (monitoringPointsCollection != null)
                            {
                                // Covers both the current points and those already queued for
                                // removal from the current epoch, so the cloud epoch is cleared
                                // for both.
                                IEnumerable<string> memberPointIdsForDeletion = monitoringPointsCollection.MonitoringPoints
                                        .Select(m => m.PointId).Concat(monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch);
                                
                                // Uses the old epoch and old cloud id, read before
                                // SetMonitoringProject replaces them.
                                await monitoringCloudSynchronizationService.DeleteEpochFromCloudAsync(
                                    memberPointIdsForDeletion,
                                    monitoringProject.MonitoringEpochUtc,
                                    monitoringProject.BrimetoConnectProjectId);
                            }

                            // Reached with an unchanged id only when the epoch alone differs, so
                            // the local points and objects of the old epoch are cleared.
                            if (monitoringProject?.BrimetoConnectProjectId != null &&
                                monitoringProject.BrimetoConnectProjectId == selectedProject.id)
                            {
                                // There's the issue that some functionality listens to object/point removal events for purposes
                                // unrelated to XSecs. Hence, can't rely on infrastructure that's removing related
                                // objects and points, hence the manual objects and points deletion here. 
                                monitoringPointsCollection.MonitoringPoints.OfType<ITunnelConvergenceMonitoringPoint>()
                                    .ForEach(a =>
                                    {monitoringPointsCollection.Remove(a.SerialNumber);});
                                // The Select is deferred, so each Contains call below
                                // re-enumerates MonitoringPoints as it stands after the removals
                                // above.
                                IEnumerable<uint> monitoringPointsSerials = monitoringPointsCollection
                                    .MonitoringPoints.Select(mp => mp.SerialNumber);

                                // Removes members that are not monitoring points. For example,
                                // members with serials 1, 2 and 3 and points with serials 1 and 2
                                // leave member 3 to be removed.
                                monitoringPointsCollection.BaseMonitoringPointsMembers.ForEach(a =>
                                {
                                    if (monitoringPointsSerials.Contains(a.SerialNumber) == false)
                                    {
                                        monitoringPointsCollection.Remove(a.SerialNumber);
                                    }
                                });

                                var monitoringObjectsCollection = monitoringObjectsCollectionService.Find(project);
                                // With no objects collection in the project, the null-conditional
                                // skips this step.
                                monitoringObjectsCollection?.Members.ForEach(a => monitoringObjectsCollection.Remove(a.SerialNumber));
                            }
                        }

                        // The epoch is cut to whole minutes; 14:37:42.5 becomes 14:37:00. The
                        // constructor without a kind gives DateTimeKind.Unspecified.
                        monitoringService.SetMonitoringProject(
                            project,
                            selectedProject.id,
                            selectedProject.name,
                            new DateTime(
                                selectedEpochUtc.Value.Year,
                                selectedEpochUtc.Value.Month,
                                selectedEpochUtc.Value.Day,
                                selectedEpochUtc.Value.Hour,
                                selectedEpochUtc.Value.Minute,
                                0));

                        // Pushing happens only if a points collection existed when the method
                        // started.
                        if (monitoringPointsCollection != null)
                        {
                            await monitoringCloudSynchronizationService.PushMonitoringDataToCloudAsync(project);
                        }

                        // Fetching happens before the reset so that the fetched data is saved onto
                        // the freshly reset state rather than cleared by it.
                        FetchedMonitoringProjectDataDto fetchedMonitoringProjectDataDto =
                            await monitoringCloudSynchronizationService.FetchMonitoringDataFromCloudAsync(project);

                        monitoringService.ResetDataAfterSync(project);
                        
                        monitoringService.SaveFetchedCloudData(fetchedMonitoringProjectDataDto, project);

                        transactMethodCall.Commit();
                    }
                    finally
                    {
                        ((ICanPauseGraphicsCache)worldView).PauseGraphicsCache(false);
                    }
                    
                    // Reached only when no exception was thrown inside, so a failed sync leaves
                    // the task without its end mark.
                    project.TransactionManager.AddEndMark(CommandGranularity.TaskLevel);
                    worldView = null;
                }
                finally
                {
                    transactMethodCall.Dispose();
                }
            }
            finally
            {
                // Clears the locals on every exit, including the early returns.
                project = null;
                worldView = null;
                monitoringProject = null;
            }
        }
    }
}
