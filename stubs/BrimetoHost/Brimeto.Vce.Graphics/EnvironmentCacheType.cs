// Stand-in for Brimeto.Vce.Graphics.EnvironmentCacheType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Which drawing cache a bag fills.</summary>
    public enum EnvironmentCacheType
    {
        Dynamic = 0,
        PlanReadOnly,
        Element,
        ElementSet,
        Screen,
        Context
    }
}
