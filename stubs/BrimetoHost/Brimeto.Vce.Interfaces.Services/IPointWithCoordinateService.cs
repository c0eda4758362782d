// Stand-in for Brimeto.Vce.Interfaces.Services.IPointWithCoordinateService of the host application's SDK: the project's points
// that carry coordinates.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Interfaces.Services
{
    public interface IPointWithCoordinateService
    {
        IEnumerable<IPointWithCoordinates> GetAllPoints(IProject project);
        IPointWithCoordinates CreatePoint(string pointId, IProject project);
    }
}
