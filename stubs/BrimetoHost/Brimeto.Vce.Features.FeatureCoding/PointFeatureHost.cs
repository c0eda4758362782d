// Stand-in for Brimeto.Vce.Features.FeatureCoding.PointFeatureHost of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Features.FeatureCoding
{
    /// <summary>Makes a point usable as a feature host.</summary>
    public static class PointFeatureHost
    {
        public static IFeatureHost CreatePointFeatureHost(IFeatureHost point) => point;
    }
}
