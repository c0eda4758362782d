// Stand-in for Brimeto.Vce.Graphics.BagControlCacheTypes of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>The caches a bag can fill, as the renderers name them.</summary>
    public static class BagControlCacheTypes
    {
        public const EnvironmentCacheType Context = EnvironmentCacheType.Context;
        public const EnvironmentCacheType Plan = EnvironmentCacheType.PlanReadOnly;
    }
}
