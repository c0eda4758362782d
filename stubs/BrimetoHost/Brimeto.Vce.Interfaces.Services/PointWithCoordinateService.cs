// Stand-in for the host application's point service (Brimeto.Vce.Interfaces.Services): the points of the project's point
// collection, and new points created in it.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Interfaces.Services
{
    public class PointWithCoordinateService : IPointWithCoordinateService
    {
        public IEnumerable<IPointWithCoordinates> GetAllPoints(IProject project) =>
            PointCollection.ProvidePointCollection(project).OfType<IPointWithCoordinates>().ToList();

        public IPointWithCoordinates CreatePoint(string pointId, IProject project) => Brimeto.Vce.Coordinates.Point.CreatePoint(project, pointId);
    }
}
