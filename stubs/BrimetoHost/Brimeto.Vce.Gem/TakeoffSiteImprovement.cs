// Stand-in for Brimeto.Vce.Gem.TakeoffSiteImprovement of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>A site improvement of the takeoff.</summary>
    public class TakeoffSiteImprovement
    {
    }
}
