// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IPointFeatureDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>How point features of a code are made.</summary>
    public interface IPointFeatureDefinition
    {
        string Name { get; }
        uint Layer { get; }
    }
}
