/*
 * Synchronizes a project's monitoring data with the cloud and then stores what was fetched in the
 * project as one undoable user transaction. Synchronize checks version compatibility, validates
 * the project and finds its monitoring project. It then pushes and fetches (or only fetches) on a
 * worker task, and finally resets and saves the data inside a transaction. CalculateProgress
 * estimates the number of operations from the object and point collections, and that estimate
 * scales the progress reports sent to the optional observer.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Services.Monitoring;

namespace Brimeto.Vce.Monitoring.ViewModel;

public class SyncMonitoringProjectCmdViewModel 
{
    private readonly ILogger<SyncMonitoringProjectCmdViewModel> _logger;
    private readonly IMonitoringService _monitoringService;
    private readonly IMonitoringProjectService _monitoringProjectService;
    private readonly IMonitoringVersionCompatibilityValidator _monitoringVersionCompatibilityValidator;
    private readonly IMonitoringCloudSynchronizationService _monitoringCloudSynchronizationService;
    private readonly IMonitoringObjectsCollectionService _monitoringObjectsCollectionService;
    private readonly IMonitoringPointsCollectionService _monitoringPointsCollectionService;

    public SyncMonitoringProjectCmdViewModel(
        ILogger<SyncMonitoringProjectCmdViewModel> logger, 
        IMonitoringService monitoringService,
        IMonitoringProjectService monitoringProjectService,
        IMonitoringCloudSynchronizationService monitoringCloudSynchronizationService,
        IMonitoringObjectsCollectionService monitoringObjectsCollectionService,
        IMonitoringPointsCollectionService monitoringPointsCollectionService,
        IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator)
    {
        _logger = logger;
        this._monitoringService = monitoringService;
        this._monitoringProjectService = monitoringProjectService;
        this._monitoringCloudSynchronizationService = monitoringCloudSynchronizationService;
        this._monitoringObjectsCollectionService = monitoringObjectsCollectionService;
        this._monitoringPointsCollectionService = monitoringPointsCollectionService;
        this._monitoringVersionCompatibilityValidator = monitoringVersionCompatibilityValidator;
    }

    /// <summary>
    /// Returns null on success or when no monitoring project is found, an empty string when the
    /// compatibility check returns false, and the validation message when pre-sync validation
    /// fails. Errors raised during the cloud calls are rethrown to the caller.
    /// </summary>
    public async Task<string?> Synchronize(
        IProject project,
        IObserver<(string description, ushort percentProgress)>? progressBar = default,
        CancellationToken cancellationToken = default)
    {
        var error = await _monitoringVersionCompatibilityValidator.ValidateCyrarexVersionCompatibility(showErrorMessage: true, cancellationToken);
        if (error == false)
            return string.Empty;

        var progress = 0;
        var synchronizationOperationsNum = 0;
        if (progressBar != null)
            synchronizationOperationsNum = CalculateProgress(project, synchronizationOperationsNum);

        if (_monitoringService.ValidateMonitoringProjectBeforeSynchronization(project, out string errorMsg) == false)
            return errorMsg;

        var monitoringProject = _monitoringProjectService.FindMonitoringProject(project);
        if (monitoringProject == null)
            return null;

        var fetchData = new FetchedMonitoringProjectDataDto();
        Exception? exception = null;

        // Passed to the cloud service as its progress callback. It reports the fixed description
        // string rather than the one supplied by the service.
        void OnProgress(int progressToAdd, string progressDescriptionToAdd)
        {
            if (synchronizationOperationsNum == 0)
                return;

            // The result is rounded up, so any positive amount of added progress reports at least
            // 1.
            var percentProgress = (int)Math.Ceiling((progress + progressToAdd) / (double)synchronizationOperationsNum);
            progressBar?.OnNext((StronglyTypedStringTable.SyncMonitoringProjectCmdViewModel_Synchronization_ProgressBar_Description, (ushort)percentProgress));
        }

        // The cloud calls run on a worker task and any exception is captured rather than thrown
        // there, so it can be rethrown here after the task has finished.
        await Task.Run(async () =>
        {
            try
            {
                // A project already marked as synced only pulls cloud data. Otherwise local
                // changes are pushed first and then fetched back, so the saved data includes what
                // was just uploaded.
                if (monitoringProject.IsSync)
                {
                    fetchData = await _monitoringCloudSynchronizationService.FetchMonitoringDataFromCloudAsync(project, cancellationToken, OnProgress);
                }
                else
                {
                    await _monitoringCloudSynchronizationService.PushMonitoringDataToCloudAsync(project, cancellationToken, OnProgress);
                    fetchData = await _monitoringCloudSynchronizationService.FetchMonitoringDataFromCloudAsync(project, cancellationToken, OnProgress);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "");
                exception = e;
                return;
            }
        }, cancellationToken);

        if (exception != null)
        {
            throw exception;
        }

        // Without a progress observer the data is always saved; with one, the save is skipped if
        // cancellation was requested.
        if (progressBar == null || (cancellationToken.IsCancellationRequested == false))
        {
            project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.UserTransaction, StronglyTypedStringTable.SyncMonitoringProjectCmdViewModel_Synchronization);

            // The reset and the save share one transact call and are committed together between
            // the begin and end marks, so they form a single user transaction.
            using (var tc = new Brimeto.Vce.Core.TransactMethodCall(((Brimeto.Vce.Interfaces.Core.IProjectInternals)project).TransactionCollector))
            {
                _monitoringService.ResetDataAfterSync(project);                
                _monitoringService.SaveFetchedCloudData(fetchData, project);
                tc.Commit();
            }
                
            project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.UserTransaction);
        }

        return null;
    }

    /// <summary>
    /// Worked example: three stations, one with no cloud id, no pending deletions, and 25 points of
    /// which 2 are tunnel convergence points. This gives 1 + 3*2 + 25/10 (integer, 2) + 2*2 = 13.
    /// The parameter is only the starting value, which is zero at the one call shown.
    /// </summary>
    private int CalculateProgress(IProject project, int synchronizationOperationsNum)
    {
        var monitoringObjectsCollection = _monitoringObjectsCollectionService.Find(project);
        var monitoringPointsCollection = _monitoringPointsCollectionService.Find(project);

        if (monitoringObjectsCollection != null)
        {
            if (monitoringObjectsCollection.ObjectCloudIdsToDelete.Any())
                synchronizationOperationsNum++;

            // Stations without a cloud object id add one operation each, on top of the two
            // operations every station adds on the next line.
            synchronizationOperationsNum += monitoringObjectsCollection.Members.OfType<IStationMonitoringObject>().Count(s => s.MonitoringCloudObjectId.HasValue == false);
            synchronizationOperationsNum += monitoringObjectsCollection.Members.OfType<IStationMonitoringObject>().Count() * 2;
        }

        if (monitoringPointsCollection != null)
        {
            if (monitoringPointsCollection.MembersPointCloudIdsToDeleteCompletly.Any())
                synchronizationOperationsNum++;

            if (monitoringPointsCollection.MembersPointIdsToDeleteFromCurrentEpoch.Any())
                synchronizationOperationsNum++;

            // Integer division means every ten points add one operation, so fewer than ten points
            // add none.
            synchronizationOperationsNum += monitoringPointsCollection.MonitoringPoints.Count() / 10;
            synchronizationOperationsNum += monitoringPointsCollection.MonitoringPoints.OfType<ITunnelConvergenceMonitoringPoint>().Count() * 2;
        }
        
        // Any total below 11 is raised to 11, so small projects still report over at least that
        // many steps.
        if (synchronizationOperationsNum < 11)
            synchronizationOperationsNum = 11;

        return synchronizationOperationsNum;
    }
}
