// Stand-in for Brimeto.Vce.Interfaces.FeatureCoding.IAttributeContainer of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Interfaces.FeatureCoding
{
    /// <summary>Something that holds feature attributes (a feature code, a feature).</summary>
    public interface IAttributeContainer
    {
        IAttributeBase[] Attributes { get; }
    }
}
