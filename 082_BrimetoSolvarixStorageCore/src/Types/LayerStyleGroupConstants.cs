/*
 * Compile-time default names for layer style groups. Because they are const, their values are
 * copied into each calling assembly at build time, so changing one needs its callers rebuilt.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public static class LayerStyleGroupConstants
    {
        public const string DefaultExternalId = "";
        public const string DefaultGroupName = "default";
        public const string DefaultLayerName = "default";
        public const string DefaultPointStyle = "default";
        public const string DefaultSymbolName = "default";
        public const string DefaultLineStyle = "<Solid Line>";
        public const string DefaultPointGraphic = "TinyCross";
    }
}
