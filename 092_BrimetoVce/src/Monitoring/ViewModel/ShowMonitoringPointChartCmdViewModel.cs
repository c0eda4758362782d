/*
 * Loads the web chart URL for the currently selected monitoring point when the view model is
 * activated. Activation runs InitCommand, which executes InitializeChart: it checks version
 * compatibility, resolves a point ID from the global selection, makes sure the assumed project's
 * monitoring project is synchronized, then asks the monitoring cloud client for a chart URL built
 * from the local time zone, the linear unit settings and the UI culture. The URL is stored in the
 * inherited FileOrWebUrl property, request failures are turned into warning messages, and the busy
 * flag is raised only around the cloud request.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Monitoring.ViewModel
{
	public class ShowMonitoringPointChartCmdViewModel : ShowFileOrUrlCmdViewModel, IActivatableViewModel
	{
		private readonly IMonitoringProjectService _monitoringProjectService;
		private readonly IMonitoringCloudClient _monitoringCloudService;
		private readonly IClientSupport _clientSupport;
		private readonly IUiCommandProcessor _commandProcessor;
		private readonly IMonitoringVersionCompatibilityValidator _monitoringVersionCompatibilityValidatorService;
		/// <summary>
		/// Activator used by ReactiveUI's WhenActivated, so the chart loads each time the view
		/// model is activated.
		/// </summary>
		private readonly ViewModelActivator _activator = new ViewModelActivator();
		private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _initCommand;

		public ShowMonitoringPointChartCmdViewModel(
			IClientSupport clientSupport,
			IMonitoringCloudClient monitoringCloudService,
			IMonitoringProjectService monitoringProjectService,
			IUiCommandProcessor commandProcessor,
			IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator) : base(null, null)
		{
			_clientSupport = clientSupport;
			_monitoringCloudService = monitoringCloudService;
			_monitoringProjectService = monitoringProjectService;
			_commandProcessor = commandProcessor;
			_monitoringVersionCompatibilityValidatorService = monitoringVersionCompatibilityValidator;

			// The lambda runs only on activation, after the constructor has assigned InitCommand
			// below; DisposeWith ends the subscription when the view model is deactivated.
			this.WhenActivated(a => InitCommand.Execute().Subscribe().DisposeWith(a));

			// The output scheduler delivers the command's completion on the UI thread.
			InitCommand = ReactiveCommand.CreateFromTask(InitializeChart, outputScheduler: RxApp.MainThreadScheduler);
		}

		public ViewModelActivator Activator
		{
			get { return _activator; }
		}

		/// <summary>
		/// Command to load the chart of the selected monitoring point
		/// </summary>
		public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> InitCommand
		{
			get { return _initCommand; }
			set { this.RaiseAndSetIfChanged(ref _initCommand, value); }
		}

		/// <summary>
		/// Every precondition failure returns early without touching IsBusy; only the cloud request
		/// runs inside the try block, so its errors become warnings instead of failing the command.
		/// </summary>
		public async System.Threading.Tasks.Task InitializeChart()
		{
			var isValid = await _monitoringVersionCompatibilityValidatorService.ValidateCyrarexVersionCompatibility(true);
			if (!isValid)
			{
				return;
			}

			// Prefers the first selected point with coordinates; if there is none, or its PointID
			// is null, falls back to the first selected monitoring point's PointId. A selection
			// holding only a monitoring point therefore yields that point's ID.
			var selectedPoint = _clientSupport.GlobalSelection.SelectedMembers
				.OfType<Brimeto.Vce.Interfaces.Point.IPointWithCoordinates>()
				.FirstOrDefault()?.PointID ??
				_clientSupport.GlobalSelection.SelectedMembers
				.OfType<Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint.IMonitoringPointBase>()
				.FirstOrDefault()?.PointId;

			if (selectedPoint == null)
			{
				_clientSupport.MessageBoxService.ShowWarning(StronglyTypedStringTable.ShowMonitoringPointChartCmdViewModel_MonitoringPoint_Must_Be_Selected);
				return;
			}

			// The monitoring project is looked up from the assumed project and dereferenced right
			// after, so a result must exist for the IsSync check.
			var monitoringProject = _monitoringProjectService.FindMonitoringProject(_clientSupport.InputSettings.AssumedProject);

			if (monitoringProject.IsSync == false)
			{
				// Runs the synchronize command by name, then re-reads IsSync on the same project
				// object before continuing.
				_commandProcessor.ExecuteCommand("CYRAREX_20_1_SynchronizeMonitoring");
				//Check again after doing the synchronisation
				if (monitoringProject.IsSync == false)
				{
					return;
				}
			}

			try
			{
				IsBusy = true;
				BusyText = StronglyTypedStringTable.ShowMonitoringPointChartCmdViewModel_LoadingChart;

				// The decimal count comes from the project's linear unit display type, so the
				// chart shows values with the same precision as the project.
				int numberOfDecimal = _clientSupport.InputSettings.AssumedProject.Units.Linear.NumberOfDecimals(
					_clientSupport.InputSettings.AssumedProject, _clientSupport.InputSettings.AssumedProject.Units.Linear.DisplayType);

				// The local time zone ID is sent so that the chart can show times in the user's
				// zone.
				string timeZone = TimeZoneInfo.Local.Id;

				FileOrWebUrl = await _monitoringCloudService.GetPointChartWebUrlAsync(selectedPoint,
					timeZone, _clientSupport.InputSettings.AssumedProject.Units.Linear.DisplayType.ToString(), numberOfDecimal,
					CultureInfo.CurrentUICulture.Name, monitoringProject?.BrimetoConnectProjectId);
			}
			catch (ApiCallException ex)
			{
				// Unauthorized and Forbidden both show the not-authorized warning; any other
				// status than these and GatewayTimeout falls to the generic error.
				HttpStatusCode status = ex.StatusCode;
				if (status == HttpStatusCode.Unauthorized)
				{
					_clientSupport.MessageBoxService.ShowWarning(Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized);
				}
				else if (status == HttpStatusCode.GatewayTimeout)
				{
					_clientSupport.MessageBoxService.ShowWarning(Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationTimeout);
				}
				else if (status == HttpStatusCode.Forbidden)
				{
					_clientSupport.MessageBoxService.ShowWarning(Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized);
				}
				else
				{
					_clientSupport.MessageBoxService.ShowWarning(Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError);
				}
			}
			catch (HttpRequestException)
			{
				// A direct HttpRequestException is reported as missing internet connectivity.
				_clientSupport.MessageBoxService.ShowWarning(Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet);
			}
			catch (Exception ex)
			{
				// Other exceptions that wrap an HttpRequestException get the same no-internet
				// warning; everything else gets the generic error.
				if (ex.InnerException is HttpRequestException _)
				{
					_clientSupport.MessageBoxService.ShowWarning(Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet);
				}
				else
				{
					_clientSupport.MessageBoxService.ShowWarning(Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError);
				}
			}
			finally
			{
				// Clears the busy state whether the request succeeded or failed.
				IsBusy = false;
			}
		}
	}
}
