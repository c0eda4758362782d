// Stand-in for Brimeto.Vce.Core.Components.InvariantComponentIds of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Components
{
    /// <summary>Serial numbers of the members every project starts with.</summary>
    public enum InvariantComponentIds : int
    {
        DefaultLayer = -2,
        DefaultTextStyle = -3,
        DefaultLineStyle = -4
    }
}
