// Stand-in for Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCode of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Interfaces.FeatureCoding
{
    /// <summary>A feature code given to a point, with its attributes.</summary>
    public interface IFeatureCode
    {
        string Code { get; set; }
        IAttributeBase[] Attributes { get; }
        /// <summary>Adds an attribute of the type, name and value given, and returns it.</summary>
        IAttributeBase Add(Brimeto.Vce.Interfaces.FeatureDefinitions.AttributeTypes type, string name, string value);
    }
}
