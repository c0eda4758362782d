// Stand-in for Brimeto.Sdk.Interfaces.IPointFeatureHost of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.FeatureDefinitions;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>A member point features can be built on.</summary>
    public interface IPointFeatureHost : IFeatureHost
    {
        IFeature CreateAndHost(IPointFeatureDefinition definition);
    }
}
