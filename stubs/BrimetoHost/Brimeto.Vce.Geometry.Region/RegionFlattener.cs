// Stand-in for Brimeto.Vce.Geometry.Region.RegionFlattener of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using PolySegLine = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Vce.Geometry.Region
{
    public static class RegionFlattener
    {
        /// <summary>The region's outline as one line.</summary>
        public static PolySegLine Flatten(Region region) => region.AreaPolyseg().Clone();

        /// <summary>The region's outline in plan, as the lines of one flattened region each (the stand-in's regions keep their
        /// holes as child regions, so one line).</summary>
        public static List<PolySegLine> FlattenedRegions(Region region) => new List<PolySegLine> { region.FlattenedAreaPolyseg() };
    }
}
