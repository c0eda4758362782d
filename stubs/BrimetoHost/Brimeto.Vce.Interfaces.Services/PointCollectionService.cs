// Stand-in for the host application's point collection service (Brimeto.Vce.Interfaces.Services): the members of the
// project's point collection.
using System.Collections.Generic;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Services
{
    public class PointCollectionService : IPointCollectionService
    {
        public IEnumerable<ISnapIn> ProvidePointCollection(IProject project) => PointCollection.ProvidePointCollection(project);
    }
}
