// Stand-in for Brimeto.Vce.Interfaces.Point.IResultCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Point
{
    public interface IResultCoordinate : Brimeto.Vce.Coordinates.ICoordinate
    {
    }
}
