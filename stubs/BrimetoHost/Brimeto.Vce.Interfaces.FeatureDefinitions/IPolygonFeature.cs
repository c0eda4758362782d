// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IPolygonFeature of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    public interface IPolygonFeature : IFeature
    {
    }
}
