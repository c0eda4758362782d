// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.FeatureDefinitionBlock of the host application's SDK: a feature library's codes.
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    public class FeatureDefinitionBlock : IFeatureDefinitionBlock
    {
        public List<IFeatureCodeDefinition> FeatureDefinitions { get; } = new List<IFeatureCodeDefinition>();
        public List<IFeatureCodeDefinition> ControlCodeDefinitions { get; } = new List<IFeatureCodeDefinition>();
        public string Description { get; set; }
        /// <summary>The feature definitions an importer adds to the block.</summary>
        public List<IFeatureDefinition> Definitions { get; } = new List<IFeatureDefinition>();
    }
}
