using System;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;

namespace Brimeto.Vce.Monitoring.ViewModel.Interfaces
{
    /// <summary>
    /// Contract of the controller behind the assign monitoring project command: links the assumed project to a cloud
    /// monitoring project and epoch, and brings its pins (monitoring points) in line with the cloud.
    /// </summary>
    public interface IAssignMonitoringProjectUiCmdController
    {
        Task SaveAndSyncMonitoringProjectAsync(ProjectInfo selectedProject, DateTime? selectedEpochUtc);

        Task SyncPinsAsync(string toolMenu, CancellationToken token);
    }
}
