// Stand-in for Brimeto.Vce.UI.Controls.AttributeMapping.GetFeatureCodeObservation of the host application: how the attribute mapper
// finds the feature code observation whose attributes it maps.
namespace Brimeto.Vce.UI.Controls.AttributeMapping
{
    public delegate Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation GetFeatureCodeObservation();
}
