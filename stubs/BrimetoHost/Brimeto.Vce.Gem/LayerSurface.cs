// Stand-in for Brimeto.Vce.Gem.LayerSurface of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A surface built for one layer of the takeoff.</summary>
    public class LayerSurface
    {
        /// <summary>The user attribute keys a layer's surface category and its has-subgrade flag are kept under.</summary>
        public const string LayerAttributeKey = "LayerSurfaceCategory";
        public const string LayerAttributeSubgradeKey = "LayerSurfaceHasSubgrade";
    }
}
