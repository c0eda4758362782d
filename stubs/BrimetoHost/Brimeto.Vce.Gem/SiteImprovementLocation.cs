// Stand-in for Brimeto.Vce.Gem.SiteImprovementLocation of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>Where a site improvement is placed.</summary>
    public class SiteImprovementLocation
    {
    }
}
