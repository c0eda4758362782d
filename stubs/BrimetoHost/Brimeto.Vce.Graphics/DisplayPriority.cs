// Stand-in for Brimeto.Vce.Graphics.DisplayPriority of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Drawing order of a layer's members.</summary>
    public enum DisplayPriority
    {
        Normal = 0,
        Low,
        High,
        Highest,
    }
}
