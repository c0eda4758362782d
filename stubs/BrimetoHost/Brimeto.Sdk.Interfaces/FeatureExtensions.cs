// Stand-in for members the host application's SDK gives its features and feature attributes (a feature's geometry kind, a container's definition, an attribute's value), written as extensions so the stand-in's feature and attribute classes keep their shape.
namespace Brimeto.Sdk.Interfaces
{
    public static class FeatureExtensions
    {
        extension(IFeature feature)
        {
            /// <summary>A curve for a line feature's definition, a surface for a polygon feature's, else a point.</summary>
            public Brimeto.Sdk.Geometry.SdkGeometryType GeometryType =>
                feature.Definition is Brimeto.Vce.Interfaces.FeatureDefinitions.ILineFeatureDefinition ? Brimeto.Sdk.Geometry.SdkGeometryType.Curve
                : feature.Definition is Brimeto.Vce.Interfaces.FeatureDefinitions.IPolygonFeatureDefinition ? Brimeto.Sdk.Geometry.SdkGeometryType.Surface
                : Brimeto.Sdk.Geometry.SdkGeometryType.Point;
        }

        extension(Brimeto.Vce.Interfaces.FeatureCoding.IAttributeContainer container)
        {
            /// <summary>The feature library definition the attributes follow: a feature's definition; null for what has none.</summary>
            public Brimeto.Vce.Interfaces.FeatureDefinitions.IDefinitionBase Definition =>
                (container as IFeature)?.Definition as Brimeto.Vce.Interfaces.FeatureDefinitions.IDefinitionBase;
        }

        /// <summary>The attribute's value.</summary>
        public static object GetValue(this IAttributeBase attribute) => attribute.Value;
    }
}
