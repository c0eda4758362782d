// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureDefinition of the host application's SDK: a feature definition of a feature library.
namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    public interface IFeatureDefinition
    {
        string Name { get; }
        string Code { get; }
        uint SerialNumber { get; }
        GeometryTypes GeometryType { get; }
    }
}
