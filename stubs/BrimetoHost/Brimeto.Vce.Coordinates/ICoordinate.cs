// Stand-in for Brimeto.Vce.Coordinates.ICoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A coordinate of a point.</summary>
    public interface ICoordinate
    {
    }
}
