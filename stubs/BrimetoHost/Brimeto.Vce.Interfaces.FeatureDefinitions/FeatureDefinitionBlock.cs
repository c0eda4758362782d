// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.FeatureDefinitionBlock of the host application's SDK: a feature library's codes.
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    public class FeatureDefinitionBlock
    {
        public List<IFeatureCodeDefinition> FeatureDefinitions { get; } = new List<IFeatureCodeDefinition>();
        public List<IFeatureCodeDefinition> ControlCodeDefinitions { get; } = new List<IFeatureCodeDefinition>();
    }
}
