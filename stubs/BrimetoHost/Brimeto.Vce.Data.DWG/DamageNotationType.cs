// Stand-in for Brimeto.Vce.Data.DWG.DamageNotationType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.DWG
{
    /// <summary>What is written beside each exported damage area.</summary>
    public enum DamageNotationType
    {
        None,
        Absolute,
        Area,
        Perimeter,
        AreaAndPerimeter,
    }
}
