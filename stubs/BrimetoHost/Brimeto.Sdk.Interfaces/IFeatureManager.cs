// Stand-in for Brimeto.Sdk.Interfaces.IFeatureManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>Adds and removes a project's features.</summary>
    public interface IFeatureManager
    {
        void Remove(IFeature feature);
        Brimeto.Vce.Interfaces.FeatureDefinitions.ILineFeature Add(IFeatureHost host, Brimeto.Vce.Interfaces.FeatureDefinitions.ILineFeatureDefinition definition, Brimeto.Vce.Interfaces.FeatureDefinitions.ILineDefinition lineDefinition);
        Brimeto.Vce.Interfaces.FeatureDefinitions.ILineFeature Add(IFeatureHost host, Brimeto.Vce.Interfaces.FeatureDefinitions.ILineFeatureDefinition definition, Brimeto.Vce.Interfaces.FeatureDefinitions.ILineDefinition lineDefinition, IEnumerable<object> attributeValues);
        Brimeto.Vce.Interfaces.FeatureDefinitions.IPolygonFeature Add(IFeatureHost host, Brimeto.Vce.Interfaces.FeatureDefinitions.IPolygonFeatureDefinition definition);
        Brimeto.Vce.Interfaces.FeatureDefinitions.IPolygonFeature Add(IFeatureHost host, Brimeto.Vce.Interfaces.FeatureDefinitions.IPolygonFeatureDefinition definition, IEnumerable<object> attributeValues);
    }
}
