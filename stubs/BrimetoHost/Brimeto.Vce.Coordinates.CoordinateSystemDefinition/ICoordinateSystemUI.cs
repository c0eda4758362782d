// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    /// <summary>The dialogs an import may show to ask for a coordinate system.</summary>
    public interface ICoordinateSystemUI
    {
    }
}
