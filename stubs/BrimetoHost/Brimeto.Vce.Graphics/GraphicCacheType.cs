// Stand-in for Brimeto.Vce.Graphics.GraphicCacheType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    public class GraphicCacheType
    {
        /// <summary>The cache that redraws the selection.</summary>
        public static readonly GraphicCacheType SelectionRedisplay = new GraphicCacheType();
        /// <summary>The cache of the whole model, and the one of a view drawn at its best.</summary>
        public static readonly GraphicCacheType FullModel = new GraphicCacheType();
        public static readonly GraphicCacheType Fancy = new GraphicCacheType();
        /// <summary>The cache of what the screen shows.</summary>
        public static readonly GraphicCacheType Screen = new GraphicCacheType();
        /// <summary>The cache of a map (plan picture) drawn for a report.</summary>
        public static readonly GraphicCacheType Map = new GraphicCacheType();
        /// <summary>The cache of a 3-D space view (scan registration).</summary>
        public static readonly GraphicCacheType Space3dCache = new GraphicCacheType();
    }
}
