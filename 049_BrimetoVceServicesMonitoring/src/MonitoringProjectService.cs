namespace Brimeto.Vce.Services.Monitoring
{
    using System.Linq;
    using Brimeto.Vce.Data.Monitoring;
    using Brimeto.Vce.Data.Monitoring.Interfaces;
    using Brimeto.Vce.Interfaces.Client;

    /// <inheritdoc/>
    public class MonitoringProjectService : IMonitoringProjectService
    {
        /// <inheritdoc/>
        public IMonitoringProject FindMonitoringProject(IProject project) => project.OfType<IMonitoringProject>().FirstOrDefault();

        /// <inheritdoc/>
        public IMonitoringProject FindOrCreateMonitoringProject(IProject project) =>
            this.FindMonitoringProject(project) ??
                (project.Add(typeof(MonitoringProject)) as IMonitoringProject);

    }
}
