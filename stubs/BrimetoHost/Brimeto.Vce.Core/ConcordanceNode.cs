// Stand-in for Brimeto.Vce.Core.ConcordanceNode of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers below the first valid component.</summary>
    public static class ConcordanceNode
    {
        public const uint kFirstValidComponent = 0;
    }
}
