// Stand-in for Brimeto.Vce.Interfaces.Common.ILocation of the host application's SDK: something that has a position.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Interfaces.Common
{
    public interface ILocation
    {
        Point3D GetPosition();
    }
}
