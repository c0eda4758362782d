// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.GeometryTypes of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>The geometry a feature is built on.</summary>
    public enum GeometryTypes
    {
        None = 0,
        Point,
        Line,
        Polygon,
        Vector = Line,
        Area = Polygon
    }
}
