// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureCodeDefinition of the host application's SDK: one code of a feature library.
namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    public interface IFeatureCodeDefinition
    {
        string Code { get; }
    }
}
