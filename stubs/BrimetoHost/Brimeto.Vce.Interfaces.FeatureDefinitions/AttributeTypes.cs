// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.AttributeTypes of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>The kinds of value a feature attribute holds.</summary>
    public enum AttributeTypes
    {
        Text = 0,
        Number,
        List,
        Date,
    }
}
