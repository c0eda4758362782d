/*
 * Opens the cloud epochs manager web page for the assumed project's monitoring project and reacts
 * to the events that page sends back. The constructor looks up the points collection and the
 * monitoring project once. Initialize checks version compatibility and makes sure the project is
 * synced, then asks the cloud client for the page URL and stores it in FileOrWebUrl. It returns an
 * empty string on success and a localized message on failure. HandleMonitoringEvents dispatches on
 * the event type to select points, run chart, report or sync commands, and delete local points
 * when the affected epoch is the project's current one.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.DTO;

namespace Brimeto.Vce.Monitoring.ViewModel;

public class ShowMonitoringEpochsManagerCmdViewModel : ShowFileOrUrlCmdViewModel
{
    private readonly IMonitoringProjectService _monitoringProjectService;
    private readonly IMonitoringService _monitoringService;
    private readonly IMonitoringCloudClient _monitoringCloudClient;
    private readonly IMonitoringPointsCollectionService _monitoringPointsCollectionService;
    private readonly IClientSupport _clientSupport;

    private readonly IUiCommandProcessor _uiCommandProcessor;

    private readonly IMonitoringPointsCollection _monitoringPointsCollection;

    private readonly IGlobalSelection _globalSelection;

    private IMonitoringProject _monitoringProject;

    private readonly IMonitoringVersionCompatibilityValidator _monitoringVersionCompatibilityValidator;


    /// <summary>
    /// The base receives null for both arguments, and FileOrWebUrl is filled later by Initialize.
    /// Both lookups use the assumed project at construction time. The points collection is never
    /// looked up again, while the monitoring project is fetched again in Initialize.
    /// </summary>
    public ShowMonitoringEpochsManagerCmdViewModel(IClientSupport clientSupport, IMonitoringCloudClient monitoringCloudService, IMonitoringProjectService monitoringProjectService, IUiCommandProcessor uiCommandProcessor, IMonitoringPointsCollectionService monitoringPointsCollectionService, IMonitoringService monitoringService, IGlobalSelection globalSelection, IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator)
        : base(null, null)
    {
        _monitoringProjectService = monitoringProjectService;
        _clientSupport = clientSupport;
        _uiCommandProcessor = uiCommandProcessor;
        _monitoringPointsCollectionService = monitoringPointsCollectionService;
        _monitoringService = monitoringService;
        _monitoringCloudClient = monitoringCloudService;
        _monitoringPointsCollection = _monitoringPointsCollectionService.Find(clientSupport.InputSettings.AssumedProject);
        _globalSelection = globalSelection;
        _monitoringProject = _monitoringProjectService.FindMonitoringProject(clientSupport.InputSettings.AssumedProject);
        _monitoringVersionCompatibilityValidator = monitoringVersionCompatibilityValidator;
    }

    /// <summary>
    /// Initializes the viewmodel.
    /// </summary>
    public async Task<string> Initialize()
    {
        // If validation fails, the validator reports the problem itself because showErrorMessage
        // is true, and the method falls through to an empty string with no URL set.
        if (await _monitoringVersionCompatibilityValidator.ValidateCyrarexVersionCompatibility(showErrorMessage: true))
        {
            // This fetches the project again so the sync check below sees its current state rather
            // than the state at construction.
            _monitoringProject = _monitoringProjectService.FindMonitoringProject(_clientSupport.InputSettings.AssumedProject);
            if (!_monitoringProject.IsSync)
            {
                _uiCommandProcessor.ExecuteCommand("SyncMonitoringProjectCmd");
                // The same project object is checked again after the sync command. If it is still
                // not synced, the method returns an empty string, just like success, but
                // FileOrWebUrl stays unset.
                if (!_monitoringProject.IsSync)
                {
                    return string.Empty;
                }
            }

            try
            {
                // The finally block clears IsBusy on every exit path, so the busy indicator never
                // stays on after an exception.
                IsBusy = true;
                BusyText = StronglyTypedStringTable.ShowMonitoringEpochsManagerCmdViewModel_Loading;
                // This is the decimal count of the project's linear unit for its current display
                // type. It is sent to the page so values appear with the same precision as in the
                // desktop.
                int numberOfDecimals = _clientSupport.InputSettings.AssumedProject.Units.Linear.NumberOfDecimals(_clientSupport.InputSettings.AssumedProject, _clientSupport.InputSettings.AssumedProject.Units.Linear.DisplayType);
                string text = string.Empty;

                IMonitoringCloudClient monitoringCloudClient = _monitoringCloudClient;
                string id = TimeZoneInfo.Local.Id;
                string displayType = _clientSupport.InputSettings.AssumedProject.Units.Linear.DisplayType.ToString();
                int decimalPlaces = numberOfDecimals;
                string name = CultureInfo.CurrentUICulture.Name;
                IMonitoringProject? iMonitoringProject = _monitoringProject;
                string brimetoConnectProjectId = iMonitoringProject?.BrimetoConnectProjectId;
                // The page is configured from the local time zone id, the linear display type
                // name, the decimal count, the UI culture name and the connect project id. The
                // call cannot be cancelled.
                text = await monitoringCloudClient.GetEpochsManagerWebUrlAsync(id, displayType, decimalPlaces, name, brimetoConnectProjectId, CancellationToken.None);
                base.FileOrWebUrl = text;
                return string.Empty;
            }
            catch (ApiCallException ex)
            {
                // HTTP 401 and 403 both map to the not-authorized message, 408 maps to the timeout
                // message, and any other status maps to the undefined error.
                switch (ex.StatusCode)
                {
                    case HttpStatusCode.Forbidden:
                        return Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized;
                    case HttpStatusCode.Unauthorized:
                        return Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized;
                    case HttpStatusCode.RequestTimeout:
                        return Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationTimeout;
                    default:
                        return Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
                }
            }
            catch (HttpRequestException)
            {
                return Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet;
            }
            catch (Exception ex3)
            {
                // Other exceptions are also reported as no internet when their InnerException is
                // an HttpRequestException, which covers failures wrapped by another layer.
                return (ex3.InnerException is HttpRequestException) ? Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet : Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
            }
            finally
            {
                IsBusy = false;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Handles events from the web/desktop control
    /// </summary>
    public void HandleMonitoringEvents(MonitoringEventMessage msg)
    {
        // Event types are matched as exact full type names, and unknown types are ignored. The
        // shape of msg.data depends on the event: a point id string, an object with timestamp or
        // id members, or a bare timestamp string.
        switch (msg.type)
        {
            case "Brimeto.MonSol.Monitoring.Contracts.Events.ShowMonitoringPointChart":
                SelectMonitoringPoint(msg.data);
                _uiCommandProcessor.ExecuteCommand("ShowMonitoringPointChartCmd");
                break;
            case "Brimeto.MonSol.Monitoring.Contracts.Events.ShowMonitoringPointReport":
                SelectMonitoringPoint(msg.data);
                _uiCommandProcessor.ExecuteCommand("ShowMonitoringPointsReportCmd");
                break;
            case "Brimeto.MonSol.Monitoring.Contracts.Events.EpochTimestampUpdated":
                // Both timestamps are strings parsed with Convert.ToDateTime under the current
                // culture and converted to UTC. The local epoch timestamp is rewritten only when
                // the renamed epoch is the one loaded locally.
                if (_monitoringProject.MonitoringEpochUtc == Convert.ToDateTime((string)msg.data.oldTimestamp).ToUniversalTime())
                {
                    _monitoringService.SetMonitoringProjectEpochTimestamp(Convert.ToDateTime((string)msg.data.newTimestamp).ToUniversalTime(), _clientSupport.InputSettings.AssumedProject);
                }

                // A sync runs after every timestamp update, whether or not the local epoch
                // matched.
                _uiCommandProcessor.ExecuteCommand("SyncMonitoringProjectCmd", false);
                break;
            case "Brimeto.MonSol.Monitoring.Contracts.Events.EpochPointDeleted":
                if (_monitoringPointsCollection != null)
                {
                    DateTime monitoringEpochUtc2 = _monitoringProject.MonitoringEpochUtc;
                    string val = msg.data.epochTimestamp;
                    // For example, if the web page deletes a point from the epoch that is loaded
                    // locally, the corresponding local point is removed. Deletions in other epochs
                    // only trigger the sync below.
                    if (monitoringEpochUtc2 == Convert.ToDateTime(val).ToUniversalTime())
                    {
                        // Local points are matched to the deleted one by their cloud point id, and
                        // only the first match is taken.
                        IMonitoringPointBase iMonitoringPointBase = _monitoringPointsCollection.MonitoringPoints.FirstOrDefault((IMonitoringPoint a) => a.MonitoringCloudPointId == msg.data.id);
                        if (iMonitoringPointBase != null)
                        {
                            _monitoringService.DeleteMonitoringPoints(new IMonitoringPointBase[1] { iMonitoringPointBase }, _clientSupport.InputSettings.AssumedProject, true, false);
                        }
                    }

                    // The sync runs only when a points collection exists, whether or not a point
                    // was deleted.
                    _uiCommandProcessor.ExecuteCommand("SyncMonitoringProjectCmd", false);
                }

                break;
            case "Brimeto.MonSol.Monitoring.Contracts.Events.EpochDeleted":
                if (_monitoringPointsCollection != null)
                {
                    DateTime monitoringEpochUtc = _monitoringProject.MonitoringEpochUtc;
                    // Here msg.data is the epoch timestamp string itself, not an object as in the
                    // point deletion event.
                    string val2 = msg.data;
                    if (monitoringEpochUtc == Convert.ToDateTime(val2).ToUniversalTime())
                    {
                        // Deleting the current epoch removes every point in the local collection.
                        _monitoringService.DeleteMonitoringPoints(_monitoringPointsCollection.MonitoringPoints, _clientSupport.InputSettings.AssumedProject, true, false);
                    }

                    _uiCommandProcessor.ExecuteCommand("SyncMonitoringProjectCmd", false);
                }

                break;
            case "Brimeto.MonSol.Monitoring.Contracts.Events.MonitoringPointSelected":
                if (_monitoringPointsCollection != null)
                {
                    SelectMonitoringPoint(msg.data);
                }

                break;
            case "Brimeto.MonSol.Monitoring.Contracts.Events.ReferenceEpochUpdated":
                // A reference epoch change only triggers a sync, with no local edits beforehand.
                _uiCommandProcessor.ExecuteCommand("SyncMonitoringProjectCmd", false);
                break;
        }
    }

    /// <summary>
    /// Selects a point on the Project's point list.
    /// </summary>
    private void SelectMonitoringPoint(string pointId)
    {
        // Point ids are compared case-insensitively against BaseMonitoringPointsMembers, and the
        // first match wins. When nothing matches, the selection is left untouched.
        IMonitoringPointBase iMonitoringPointBase = _monitoringPointsCollection.BaseMonitoringPointsMembers.FirstOrDefault((IMonitoringPointBase a) => string.Compare(a.PointId, pointId, ignoreCase: true) == 0);
        if (iMonitoringPointBase != null)
        {
            // The global selection is given a one-element array holding the matched point's serial
            // number.
            _globalSelection.SetSelection(new uint[] { iMonitoringPointBase.SerialNumber });
        }
    }
}
