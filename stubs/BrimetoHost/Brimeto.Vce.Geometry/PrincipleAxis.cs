// Stand-in for Brimeto.Vce.Geometry.PrincipleAxis of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry
{
    /// <summary>The axes of a view.</summary>
    public enum PrincipleAxis
    {
        Horizontal = 0,
        Vertical = 1
    }
}
