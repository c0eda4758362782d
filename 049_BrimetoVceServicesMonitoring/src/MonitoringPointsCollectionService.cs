/*
 * Locates the first monitoring points collection held in a project's points container, and
 * FindOrCreate adds a new collection there only when that lookup returns null.
 */
namespace Brimeto.Vce.Services.Monitoring
{
    using System.Linq;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Data.Monitoring;
    using Brimeto.Vce.Data.Monitoring.Interfaces;
    using Brimeto.Vce.Interfaces.Client;

    /// <inheritdoc/>
    public class MonitoringPointsCollectionService : IMonitoringPointsCollectionService
    {
        /// <inheritdoc/>
        public IMonitoringPointsCollection Find(IProject project) =>
            project.GetMemberContainer(MandatoryContainers.Points).OfType<IMonitoringPointsCollection>().FirstOrDefault();

        /// <inheritdoc/>
        public IMonitoringPointsCollection FindOrCreate(IProject project)
        {
            var found = this.Find(project);
            // Adding needs the concrete WorldView type, so this cast fails if the points container
            // is of any other type.
            return found != null ?
                found :
                ((WorldView)project.GetMemberContainer(MandatoryContainers.Points)).Add<MonitoringPointsCollection>();
        }
    }
}
