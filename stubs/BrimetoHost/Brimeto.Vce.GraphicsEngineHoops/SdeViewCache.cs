// Stand-in for Brimeto.Vce.GraphicsEngineHoops.SdeViewCache of the host's graphics engine: the scan data part of a view's cache, the serial numbers of the point clouds the view draws.
using System.Collections.Generic;

namespace Brimeto.Vce.GraphicsEngineHoops
{
    public class SdeViewCache
    {
        public List<uint> ActivePointClouds { get; } = new List<uint>();
    }
}
