// Stand-in for CSDCoreLib.DllImports of the host's native coordinate-system library: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace CSDCoreLib
{
    /// <summary>The native coordinate-system library's imports; no function of it is called yet.</summary>
    public static class DllImports
    {
        /// <summary>The serial number of the project's built-in solid line style.</summary>
        public const int CmdSolidLineStyle = 11;
    }
}
