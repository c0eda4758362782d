// Stand-in for Brimeto.Vce.Coordinates.CoordSystem of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>Coordinate systems a coordinate can be given in.</summary>
    public enum CoordSystem
    {
        CARTESIAN,
        COORD,
        Geodetic,
        Global,
        Grid,
        LLH,
        Local,
        NONE,
        Nad83,
        PerProject,
        Site,
        System10,
        System_Map,
        UDU,
        WGS84,
        eLocal,
        eWCS,
        eWGS84,
    }
}
