// Stand-in for Brimeto.Vce.Coordinates.ITransformer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    public interface ITransformer
    {
        /// <summary>The coordinate in the kind asked for: latitude and longitude for the LL kinds, grid values for the grid kinds.</summary>
        ICoordinate Transform(ICoordinate coordinate, CoordType type);
        ICoordinate Transform(NEECoordinate coordinate, CoordType type);
    }
}
