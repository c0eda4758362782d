// Stand-in for Brimeto.Vce.Coordinates.ResultCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A coordinate of a point: two horizontal values and a height, each with a quality, in a system.</summary>
    public class ResultCoordinate : ICoordinate, Brimeto.Vce.Interfaces.Point.IResultCoordinate
    {
        public ResultCoordinate(CoordSystem system, double first, double second, CoordQuality horizontalQuality, double third, CoordQuality verticalQuality, CoordComponentType components)
        {
            System = system; First = first; Second = second; HorizontalQuality = horizontalQuality; Third = third; VerticalQuality = verticalQuality; Components = components;
        }

        public CoordSystem System { get; }
        public double First { get; }
        public double Second { get; }
        public double Third { get; }
        public CoordQuality HorizontalQuality { get; }
        public CoordQuality VerticalQuality { get; }
        public CoordComponentType Components { get; }

        public CoordSystem CoordSystem => System;

        /// <summary>A grid coordinate holds a horizontal component and, in its third value, an elevation (or an ellipsoid height where its components say so);
        /// a latitude/longitude one holds its measured latitude and longitude; either has its first two values as its horizontal component.</summary>
        public virtual bool HasComponent(CoordComponentType type)
        {
            if (System == CoordSystem.LLH && type == CoordComponentType.MEASURED) return true;
            if (type == CoordComponentType.HORIZONTAL) return !double.IsNaN(First) && !double.IsNaN(Second);
            if (System != CoordSystem.Grid) return false;
            switch (type)
            {
                case CoordComponentType.GridHorizontal: return true;
                case CoordComponentType.GridElevation: return Components != CoordComponentType.GridEllipsoidHeight;
                case CoordComponentType.GridEllipsoidHeight: return Components == CoordComponentType.GridEllipsoidHeight;
                default: return false;
            }
        }

        /// <summary>The component of the given type: east and north for the horizontal one, else the height; null where there is none.</summary>
        public virtual IComponent GetComponent(CoordComponentType type)
        {
            if (!HasComponent(type)) return null;
            if (type == CoordComponentType.MEASURED || type == CoordComponentType.HORIZONTAL) return new CoordComponent(HorizontalQuality, First, Second);
            return type == CoordComponentType.GridHorizontal
                ? new CoordComponent(HorizontalQuality, Second, First)
                : new CoordComponent(VerticalQuality, Third);
        }
    
        /// <summary>East, north and height as a point (First holds north, Second east).</summary>
        public Brimeto.Vce.Geometry.Point3D Position => new Brimeto.Vce.Geometry.Point3D(Second, First, Third);
        public bool HasHorizontal => HasComponent(CoordComponentType.GridHorizontal);
        public bool HasElevation => HasComponent(CoordComponentType.GridElevation);
        public bool HasEllipsHeight => HasComponent(CoordComponentType.GridEllipsoidHeight);
        public string Format(Brimeto.Vce.Interfaces.Units.CoordinateType type, double value) => double.IsNaN(value) ? "?" : value.ToString("F3");

        /// <summary>A horizontal coordinate, without a height.</summary>
        public ResultCoordinate(CoordSystem system, double first, double second, CoordQuality horizontalQuality)
            : this(system, first, second, horizontalQuality, double.NaN, CoordQuality.Invalid, CoordComponentType.GridHorizontal)
        {
        }

        public bool HasVertical => HasElevation || HasEllipsHeight;
    

        public CoordComponentType[] CoordComponentTypes => global::System.Linq.Enumerable.ToArray(global::System.Linq.Enumerable.Where(Brimeto.Vce.Coordinates.Component.CoordComponentTypes, HasComponent));
}
}
