// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IAttributeDefinition of the host application's SDK: an attribute definition of a feature definition.
namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    public interface IAttributeDefinition
    {
        string Name { get; }
    }
}
