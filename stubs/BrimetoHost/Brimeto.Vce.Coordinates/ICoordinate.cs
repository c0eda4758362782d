// Stand-in for Brimeto.Vce.Coordinates.ICoordinate of the host application's SDK: a coordinate of a point, made of components.
namespace Brimeto.Vce.Coordinates
{
    public interface ICoordinate
    {
        CoordSystem CoordSystem { get; }
        bool HasComponent(CoordComponentType type);
        IComponent GetComponent(CoordComponentType type);
    }
}
