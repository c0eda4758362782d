/*
 * Returns the project's monitoring objects collection, taken from its mandatory container,
 * creating it there when absent.
 */
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.Services.Monitoring 
{
	public class MonitoringObjectsCollectionService : IMonitoringObjectsCollectionService
	{
        public IMonitoringObjectsCollection Find(IProject project)
        {
            // Takes the first matching member, or null when the container holds none.
            return project.GetMemberContainer(MandatoryContainers.MonitoringObjectsCollection).OfType<IMonitoringObjectsCollection>().FirstOrDefault();
        }

        public IMonitoringObjectsCollection FindOrCreate(IProject project)
        {
            IMonitoringObjectsCollection monitoringObjectsCollection = Find(project);
            if (monitoringObjectsCollection != null) return monitoringObjectsCollection;
            // Creation assumes the container is a WorldView and adds a new
            // MonitoringObjectsCollection member to it.
            return ((WorldView)project.GetMemberContainer(MandatoryContainers.MonitoringObjectsCollection)).Add<MonitoringObjectsCollection>();
        }
    }
}
