/*
 * Turns the user's current point selection into monitoring points, and can also preselect points
 * for that step. CreateMonitoringPoints keeps only selected points with coordinates that the
 * monitoring service accepts. It then runs two validations; if either fails, it shows a warning
 * and returns null. Otherwise it creates the points inside a transaction and regenerates the view.
 * PreselectPoints builds a list of serial numbers and replaces the global selection with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using ReactiveUI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Monitoring.ViewModel.Interfaces;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Monitoring.ViewModel
{
    public class CreateMonitoringPointsUiCmdController : ICreateMonitoringPointsUiCmdController
    {
        public CreateMonitoringPointsUiCmdController(IMonitoringService monitoringService, IMonitoringProjectService monitoringProjectService, IClientSupport clientSupport, IUiCommandProcessor commandProcessor, IPointCollectionService pointCollectionService, IMonitoringPointsCollectionService monitoringPointsCollectionService)
        {
            _monitoringService = monitoringService;
            _monitoringProjectService = monitoringProjectService;
            _clientSupport = clientSupport;
            _commandProcessor = commandProcessor;
            _pointCollectionService = pointCollectionService;
            _monitoringPointsCollectionService = monitoringPointsCollectionService;
        }

        public IEnumerable<IMonitoringPoint> CreateMonitoringPoints(IMemberSelectionControl selectedPointsControl)
        {
            var points = selectedPointsControl.SelectedMembers(_project)
                .OfType<IPointWithCoordinates>()
                .Where(a => _monitoringService.CanPointBeMonitored(a, _project))
                .Select(s => s)
                .ToList();
            
            // Per-point checks run before the project-wide maximum check. Either failure returns
            // null rather than an empty sequence, so callers must handle null.
            if (!_monitoringService.ValidatePointsBeforeMonitoring(points, out var errorMessages))
            {
                _clientSupport.MessageBoxService.ShowWarning(errorMessages, string.Empty);
                return null;
            }
            
            if (!_monitoringService.ValidateMaximumNumberOfTheMonitoringPoints(_project, points, out var errorMessage))
            {
                _clientSupport.MessageBoxService.ShowWarning(errorMessage, string.Empty);
                return null;
            }
            
            // The macro block groups the creation under one transaction entry. Commit runs before
            // RegenerateAll, so regeneration sees the new points. If creation throws, Commit is
            // skipped and the transaction is disposed without it.
            using (_project.TransactionManager.TransactionBlock(macro: Strings.Transactions_Macro_CreatingMonitoringPoints))
            {
                using var transaction = new TransactMethodCall(_project.TransactionCollector);
                var monitoringPoints = _monitoringService.CreateMonitoringPoints(points, _monitoringProjectService.FindMonitoringProject(_project));
                transaction.Commit();
                _commandProcessor.ExecuteCommand(BuiltInCommands.RegenerateAll);
                return monitoringPoints;
            }
        }

        public void PreselectPoints()
        {
            // This starts empty. When the monitoring project has a BrimetoConnectProjectId, the
            // empty array is passed on and the global selection is cleared.
            IEnumerable<uint> serialNumbers = Array.Empty<uint>();
            
            var pointsInProject = _pointCollectionService.ProvidePointCollection(_project).OfType<IPointWithCoordinates>();
            if (pointsInProject == null || !pointsInProject.Any())
                return;
            
            var project = _monitoringProjectService.FindMonitoringProject(_project);
            // The null-conditional treats a missing monitoring project like one without a
            // BrimetoConnectProjectId.
            if (project?.BrimetoConnectProjectId == null)
            {
                var monitoringPointsCollection = _monitoringPointsCollectionService.Find(_project);
                if (monitoringPointsCollection == null)
                    return;
                
                // A point is selected if its ID is already a base monitoring point member or if it
                // can be monitored. IDs are compared after ToLower, so "P1" matches "p1". The
                // query is lazy and runs at ToArray below, rebuilding the member ID list for each
                // point.
                serialNumbers = pointsInProject.Where(a => monitoringPointsCollection.BaseMonitoringPointsMembers.Select(pn=>pn.PointId.ToLower()).Contains(a.PointID.ToLower()) || _monitoringService.CanPointBeMonitored(a, _project)).Select(p => p.SerialNumber);
            }
            
            _clientSupport.GlobalSelection.SetSelection(serialNumbers.ToArray());
            return;
        }
        
        public bool CanBeMonitored(uint serialNumber)
        {
            // If the looked-up object is not an IPoint, the as cast passes null to the service.
            var snapIn = _project.Concordance.Lookup(serialNumber);
            return _monitoringService.CanPointBeMonitored(snapIn as IPoint, _project);
        }

        /// <summary>
        /// This is read on every access, so each call uses whichever project is currently assumed.
        /// </summary>
        private IProject _project => _clientSupport.InputSettings.AssumedProject;
        private readonly IMonitoringService _monitoringService;
        private readonly IMonitoringProjectService _monitoringProjectService;
        private readonly IClientSupport _clientSupport;
        private readonly IUiCommandProcessor _commandProcessor;
        private readonly IPointCollectionService _pointCollectionService;
        private readonly IMonitoringPointsCollectionService _monitoringPointsCollectionService;
    }
}
