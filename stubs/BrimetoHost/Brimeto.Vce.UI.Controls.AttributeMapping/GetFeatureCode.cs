// Stand-in for Brimeto.Vce.UI.Controls.AttributeMapping.GetFeatureCode of the host application: how the attribute mapper finds the feature code it maps.
namespace Brimeto.Vce.UI.Controls.AttributeMapping
{
    public delegate string GetFeatureCode();
}
