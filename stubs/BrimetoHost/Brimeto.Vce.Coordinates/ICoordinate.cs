// Stand-in for Brimeto.Vce.Coordinates.ICoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A coordinate of a point.</summary>
    public interface ICoordinate
    {
        Point3D Position { get; }
        bool HasHorizontal { get; }
        bool HasElevation { get; }
        bool HasEllipsHeight { get; }
        bool HasComponent(CoordComponentType type);
        IComponent GetComponent(CoordComponentType type);
        string Format(CoordinateType type, double value);
    }
}
