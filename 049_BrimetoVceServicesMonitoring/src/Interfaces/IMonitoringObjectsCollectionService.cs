/*
 * Declares two lookups of a project's monitoring objects collection, Find and FindOrCreate, both
 * keyed by IProject.
 */
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Services.Monitoring.Interfaces
{
    public interface IMonitoringObjectsCollectionService
    {
        IMonitoringObjectsCollection Find(IProject project);
        IMonitoringObjectsCollection FindOrCreate(IProject project);
    }
}
