// Stand-in for Brimeto.Vce.Coordinates.ICoordinate of the host application's SDK: a coordinate of a point, made of components.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Coordinates
{
    public interface ICoordinate
    {
        CoordSystem CoordSystem { get; }
        bool HasComponent(CoordComponentType type);
        IComponent GetComponent(CoordComponentType type);
        /// <summary>East, north and height as a point.</summary>
        Point3D Position { get; }
        bool HasHorizontal { get; }
        bool HasElevation { get; }
        bool HasEllipsHeight { get; }
        string Format(CoordinateType type, double value);
        /// <summary>True when the coordinate has a height (an elevation or an ellipsoid height).</summary>
        bool HasVertical { get; }
    

        /// <summary>The kinds of component the coordinate has.</summary>
        CoordComponentType[] CoordComponentTypes { get; }
}
}
