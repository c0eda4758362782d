// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemManager.TimeDependentTransformationDatabase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates.CoordinateSystemManager
{
    public class TimeDependentTransformationDatabase
    {
    }
}
