// Stand-in for Brimeto.Vce.Coordinates.GridCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A northing, easting and elevation.</summary>
    public class GridCoordinate : Coordinate
    {
        public GridCoordinate() { }

        public GridCoordinate(double northing, double easting, double elevation)
        {
            SetComponent(CoordComponentType.Northing, northing);
            SetComponent(CoordComponentType.Easting, easting);
            if (!double.IsNaN(elevation)) SetComponent(CoordComponentType.Elevation, elevation);
        }

        public Point3D ToPoint3D() => new Point3D(GetValue(CoordComponentType.Easting), GetValue(CoordComponentType.Northing), GetValue(CoordComponentType.Elevation));
    }
}
