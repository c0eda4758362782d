/*
 * Produces the displacement PDF report as a byte array for the monitoring project that belongs to
 * the assumed project. GenerateReport first checks version compatibility, then requires the
 * monitoring project to be synchronized, running the synchronize command once if it is not, and
 * only then requests the PDF from the cloud synchronization service. Each failed precondition
 * yields null rather than an exception, so callers must treat null as meaning no report was
 * produced.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Monitoring.ViewModel.Interfaces;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Monitoring.ViewModel
{
	/// Command Controller for launching Displacement PDF report
	public class ShowMonitoringReportUiCmdController : IShowMonitoringReportUiCmdController
	{
		private readonly IMonitoringProjectService _monitoringProjectService;
		private readonly IClientSupport _clientSupport;
		private readonly IUiCommandProcessor _commandProcessor;
		private readonly IMonitoringCloudSynchronizationService _monitoringCloudSynchronizationService;
		private readonly IMonitoringVersionCompatibilityValidator _monitoringVersionCompatibilityValidatorService;

		public ShowMonitoringReportUiCmdController(
			IMonitoringProjectService monitoringProjectService,
			IClientSupport clientSupport,
			IUiCommandProcessor commandProcessor,
			IMonitoringCloudSynchronizationService monitoringCloudSynchronizationService,
			IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator)
		{
			_monitoringProjectService = monitoringProjectService;
			_clientSupport = clientSupport;
			_commandProcessor = commandProcessor;
			_monitoringCloudSynchronizationService = monitoringCloudSynchronizationService;
			_monitoringVersionCompatibilityValidatorService = monitoringVersionCompatibilityValidator;
		}

		/// <summary>
		/// Get the report
		/// </summary>
		public async Task<byte[]> GenerateReport(MonitoringDisplacementReportParametersDto parameters, CancellationToken token)
		{
			var isValid = await _monitoringVersionCompatibilityValidatorService.ValidateCyrarexVersionCompatibility(true, token);
			if (!isValid)
			{
				return null;
			}

			var monitoringProject = _monitoringProjectService.FindMonitoringProject(_clientSupport.InputSettings.AssumedProject);

			if (monitoringProject.IsSync == false)
			{
				// Runs synchronization by command name and then checks IsSync again on the same
				// project object; if it is still false, null is returned.
				_commandProcessor.ExecuteCommand("CYRAREX_20_1_SynchronizeMonitoring");
				//Check again after doing the synchronisation
				if (monitoringProject.IsSync == false)
				{
					return null;
				}
			}

			// The report is requested with the monitoring project's connect project ID, which ties
			// the PDF to that project.
			return await _monitoringCloudSynchronizationService.GetDisplacementPdfReportAsync(parameters,
				monitoringProject.BrimetoConnectProjectId, token);
		}
	}
}
