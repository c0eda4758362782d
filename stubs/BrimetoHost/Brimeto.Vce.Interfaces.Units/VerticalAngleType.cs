// Stand-in for Brimeto.Vce.Interfaces.Units.VerticalAngleType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    public enum VerticalAngleType
    {
        Degrees,
        Elevation,
        Nadir,
        PercentGradeRise,
        Percentage,
        RiseOverSlope,
        Unspecified,
        VerticalAngleSlope,
        Zenith,
        Ratio,
        Degree,
        Grade,
        Percent,
        Chart,
        FlatUnit,
        Radians,
        PerMillage,
        HorToVert1
    }
}
