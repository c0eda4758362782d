// Stand-in for Brimeto.Vce.Utilities.WireUtils of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Utilities
{
    /// <summary>Tolerances of lines.</summary>
    public static class WireUtils
    {
        /// <summary>Lengths below this count as zero.</summary>
        public static double GetMinimumLength() => 1e-4;
    }
}
