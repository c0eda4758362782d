/*
 * Constant label strings under Brimeto.Properties; each value is the plain English word that its
 * constant's name ends in.
 */
namespace Brimeto.Properties
{
    // Names under which a composite geometry writes its body.
    internal static class Resources
    {
        public const string UsAesopLight_EntitiesLabel = "Entities";
        public const string UsAesopLight_colorLabel = "Color";
        public const string UsAesopLight_featureLabel = "Feature";
        public const string UsAesopLight_layerLabel = "Layer";
        public const string UsAesopLight_nameLabel = "Name";
        public const string UsAesopLight_visibleLabel = "Visible";
    }
}
