// Stand-in for Brimeto.Vce.Coordinates.CoordComponentType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>Which components a coordinate holds.</summary>
    public enum CoordComponentType
    {
        CCT_GEOCENTRIC,
        Derived,
        Elevation,
        Ellipsoidal,
        GRID,
        GRID_ELEVATION,
        Grid,
        GridElevation,
        GridEllipsoidHeight,
        GridHorizontal,
        H,
        HEIGHT,
        HORIZONTAL,
        Height,
        HeightCartesian,
        Horizontal,
        LAT_RAD,
        LLhe,
        Latitude,
        MEASURED,
        North_East_Elevation,
        Relative2D,
        System10,
        Unknown,
        Vertical,
        ctP,
        Longitude,
        Northing,
        Easting,
    }
}
