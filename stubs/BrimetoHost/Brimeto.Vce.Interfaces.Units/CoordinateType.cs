// Stand-in for Brimeto.Vce.Interfaces.Units.CoordinateType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    public enum CoordinateType
    {
        Bearing,
        Easting,
        Elevation,
        GeodesicX,
        GeodesicY,
        GridX,
        GridY,
        Height,
        Latitude,
        Longitude,
        Northing,
        Station
    }
}
