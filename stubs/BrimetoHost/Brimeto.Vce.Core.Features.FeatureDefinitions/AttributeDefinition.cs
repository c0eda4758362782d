// Stand-in for Brimeto.Vce.Core.Features.FeatureDefinitions.AttributeDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core.Features.FeatureDefinitions
{
    /// <summary>An attribute of a feature definition: its name and the kind of value it holds.</summary>
    public class AttributeDefinition : Brimeto.Vce.Interfaces.FeatureDefinitions.IAttributeDefinition
    {
        public string Name { get; set; }
        public Brimeto.Vce.Interfaces.FeatureDefinitions.AttributeTypes Type { get; set; }
        /// <summary>The values a list attribute offers.</summary>
        public System.Collections.Generic.List<string> ListItems { get; } = new System.Collections.Generic.List<string>();
    }
}
