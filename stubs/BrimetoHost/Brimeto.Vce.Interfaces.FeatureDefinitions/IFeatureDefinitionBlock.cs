// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureDefinitionBlock of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>One block (library) of feature definitions in the project's feature settings.</summary>
    public interface IFeatureDefinitionBlock
    {
        string Description { get; set; }
    }
}
