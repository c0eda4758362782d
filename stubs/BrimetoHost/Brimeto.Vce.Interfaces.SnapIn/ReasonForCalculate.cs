// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ReasonForCalculate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    [Flags]
    public enum ReasonForCalculate
    {
        None = 0,
        ChangedNonBlockData = 1,
        UserChanged = 8,
        Verify = 16,
        Reload = 32,
        Recalculation = 64,
        ChangedBlockData = 2,
        LocalData_XML = 4,
        All = 0xFFFF
    }
}
