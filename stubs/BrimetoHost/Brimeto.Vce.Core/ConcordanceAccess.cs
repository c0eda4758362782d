// Stand-in for Brimeto.Vce.Core.ConcordanceAccess of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Serial numbers with a meaning of their own.</summary>
    public static class ConcordanceAccess
    {
        public const uint EntityNotFound = 0;
        public const uint ProjectFeatures = 11;
    }
}
