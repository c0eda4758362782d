// Stand-in for Brimeto.Vce.Core.ConcordanceID of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers every project holds.</summary>
    public enum ConcordanceID : uint
    {
        Invalid = 0,
        ConcordanceRoot = 1
    }
}
