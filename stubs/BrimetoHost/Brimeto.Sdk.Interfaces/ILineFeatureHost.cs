// Stand-in for Brimeto.Sdk.Interfaces.ILineFeatureHost of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.FeatureDefinitions;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>A member line features can be built on.</summary>
    public interface ILineFeatureHost : IFeatureHost
    {
        ILineFeature CreateAndHost(ILineFeatureDefinition definition, ILineDefinition lineDefinition);
    }
}
