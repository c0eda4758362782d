namespace Brimeto.Properties
{
    // Names of the composite geometry properties, used for their change transactions and bodies.
    internal static class PropertyKeys
    {
        /// <summary>
        /// Each value is the bare property name, without the type prefix the constant carries; all
        /// values here are distinct.
        /// </summary>
        public const string CompositeGeometryEntityPersistantItem_DefinesGeometry = "DefinesGeometry";
        public const string CompositeGeometryEntityPersistantItem_SnapIn = "SnapIn";
        public const string CompositeGeometry_Color = "Color";
        public const string CompositeGeometry_Entities = "Entities";
        public const string CompositeGeometry_FeatureCode = "FeatureCode";
        public const string CompositeGeometry_Layer = "Layer";
        public const string CompositeGeometry_Name = "Name";
        public const string CompositeGeometry_Visible = "Visible";
        public const string CompositePolygon_FillColor = "FillColor";
        public const string CompositePolygon_FillTransparency = "FillTransparency";
    }
}
