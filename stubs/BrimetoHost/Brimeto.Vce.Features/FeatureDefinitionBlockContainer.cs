// Stand-in for Brimeto.Vce.Features.FeatureDefinitionBlockContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.FeatureDefinitions;

namespace Brimeto.Vce.Features
{
    /// <summary>The feature definition blocks (libraries) of the project's feature settings.</summary>
    public class FeatureDefinitionBlockContainer : List<FeatureDefinitionBlock>
    {
        /// <summary>Adds an empty block and returns it.</summary>
        public FeatureDefinitionBlock Add()
        {
            var block = new FeatureDefinitionBlock();
            Add(block);
            return block;
        }
    }
}
