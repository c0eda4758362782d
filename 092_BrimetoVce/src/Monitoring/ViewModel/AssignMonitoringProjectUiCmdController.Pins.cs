using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Monitoring.ViewModel
{
    public partial class AssignMonitoringProjectUiCmdController
    {
        /// <summary>
        /// Fetches the pins of the assumed project's cloud monitoring project (when it is linked to one), so the view
        /// opens on the cloud's state.
        /// </summary>
        public async Task SyncPinsAsync(string toolMenu, CancellationToken token)
        {
            IProject project = clientSupport.InputSettings.AssumedProject;
            IMonitoringProject monitoringProject = monitoringProjectService.FindMonitoringProject(project);

            if (monitoringProject?.BrimetoConnectProjectId == null)
            {
                return;
            }

            await monitoringCloudSynchronizationService.FetchMonitoringDataFromCloudAsync(project, token);
        }
    }
}
