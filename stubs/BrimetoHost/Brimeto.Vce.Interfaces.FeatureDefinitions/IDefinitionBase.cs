// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IDefinitionBase of the host application's SDK: what every feature library definition has, its name and category.
namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    public interface IDefinitionBase
    {
        string Name { get; }
        string Category { get; }
    }
}
