// Stand-in for Brimeto.Vce.Core.ImitationTypeAdministrator of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Handles of the member types for display overrides.</summary>
    public static class ImitationTypeAdministrator
    {
        public static readonly object LinearTypeHandle = "Linear";
        public static readonly object PointTypeHandle = "Point";
        public static readonly object SurfaceTypeHandle = "Surface";
    }
}
