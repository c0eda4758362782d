// Stand-in for Brimeto.Vce.Core.CalculateReason of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    /// <summary>Reasons a calculation runs, as the members compare them.</summary>
    public static class CalculateReason
    {
        public const ReasonForCalculate Reload = ReasonForCalculate.Reload;
    }
}
