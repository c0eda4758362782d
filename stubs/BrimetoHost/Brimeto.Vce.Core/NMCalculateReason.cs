// Stand-in for Brimeto.Vce.Core.NMCalculateReason of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class NMCalculateReason
    {
        public const ReasonForCalculate Recalculation = ReasonForCalculate.Recalculation;
    }
}
