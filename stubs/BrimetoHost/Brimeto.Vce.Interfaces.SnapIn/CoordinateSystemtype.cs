// Stand-in for Brimeto.Vce.Interfaces.SnapIn.CoordinateSystemtype of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public enum CoordinateSystemtype
    {
        AlignmentStationOffset,
        Anchored,
        Block,
        Cartesian,
        CoordinateGeometry,
        Design,
        Display,
        EarthCenteredEarthFixed,
        EastingNorthing,
        Geographic,
        Grid,
        LatitudeLongitude,
        Local,
        MapGrid,
        North_East,
        North_East_Unprojected,
        Null,
        Point,
        Polar,
        Projection,
        StationOffset,
        UCS,
        Undefined,
        World,
        eGrid
    }
}
