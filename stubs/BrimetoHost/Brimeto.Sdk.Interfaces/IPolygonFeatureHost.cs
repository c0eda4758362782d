// Stand-in for Brimeto.Sdk.Interfaces.IPolygonFeatureHost of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.FeatureDefinitions;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>A member polygon features can be built on.</summary>
    public interface IPolygonFeatureHost : IFeatureHost
    {
        IPolygonFeature CreateAndHost(IPolygonFeatureDefinition definition);
        IPolygonFeature CreateAndHost(IPolygonFeatureDefinition definition, IEnumerable<object> attributeValues);
    }
}
