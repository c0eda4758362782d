// Stand-in for Brimeto.Vce.Data.DWG.NotationType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.DWG
{
    /// <summary>What is written beside each exported crack.</summary>
    public enum NotationType
    {
        None,
        Absolute,
        Stationing,
        Name,
        LengthAndWidth,
    }
}
