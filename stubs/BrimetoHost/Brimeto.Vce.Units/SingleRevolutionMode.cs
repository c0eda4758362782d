// Stand-in for Brimeto.Vce.Units.SingleRevolutionMode of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Units
{
    public enum SingleRevolutionMode
    {
        Signed,
        True,
        Positive,
        Normal
    }
}
