// Stand-in for Brimeto.Vce.Gem.LayerSurfaceCategory of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The category a takeoff layer's surface belongs to.</summary>
    public enum LayerSurfaceCategory
    {
    }
}
