// Stand-in for Brimeto.Vce.Core.SnapInSerialNumbers of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers of members not yet in a project.</summary>
    public enum SnapInSerialNumbers : uint
    {
        NotInitialized = 0
    }
}
