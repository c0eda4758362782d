// Stand-in for Brimeto.Vce.Core.SerialNumber of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers that name no member.</summary>
    public static class SerialNumber
    {
        public const uint IllegalValue = 0;
    }
}
