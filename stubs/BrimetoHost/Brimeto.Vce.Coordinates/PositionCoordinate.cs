// Part of the host stand-in (Brimeto.Vce.Coordinates): a grid position asked of a point, north and east in its horizontal component.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Coordinates
{
    public class PositionCoordinate : ICoordinate
    {
        public PositionCoordinate(Point3D position) { Position = position; }
        public Point3D Position { get; }
        public CoordSystem CoordSystem => CoordSystem.Grid;
        public bool HasHorizontal => !double.IsNaN(Position.X) && !double.IsNaN(Position.Y);
        public bool HasElevation => !double.IsNaN(Position.Z);
        public bool HasEllipsHeight => false;

        public bool HasComponent(CoordComponentType type) => GetComponent(type) != null;

        /// <summary>The horizontal component holds north then east, the vertical one the elevation.</summary>
        public IComponent GetComponent(CoordComponentType type)
        {
            switch (type)
            {
                case CoordComponentType.Horizontal:
                case CoordComponentType.HORIZONTAL:
                case CoordComponentType.Grid:
                case CoordComponentType.GRID:
                case CoordComponentType.GridHorizontal:
                    return HasHorizontal ? new Values(Position.Y, Position.X) : null;
                case CoordComponentType.Vertical:
                case CoordComponentType.Elevation:
                case CoordComponentType.GridElevation:
                case CoordComponentType.GRID_ELEVATION:
                    return HasElevation ? new Values(Position.Z) : null;
                case CoordComponentType.North_East_Elevation:
                    return new Values(Position.Y, Position.X, Position.Z);
                default:
                    return null;
            }
        }

        public string Format(CoordinateType type, double value) => double.IsNaN(value) ? "?" : value.ToString("F3");

        private sealed class Values : IComponent
        {
            private readonly double[] values;
            public Values(params double[] values) { this.values = values; }
            public double this[int index] => values[index];
            public int Count => values.Length;
            public CoordQuality CoordQuality => CoordQuality.Maximum;
        }

        public bool HasVertical => HasElevation || HasEllipsHeight;
    

        public CoordComponentType[] CoordComponentTypes => global::System.Linq.Enumerable.ToArray(global::System.Linq.Enumerable.Where(Brimeto.Vce.Coordinates.Component.CoordComponentTypes, HasComponent));
}
}
