// Stand-in for Brimeto.Vce.Gem.SiteImprovementStatus of the host application's SDK: whether a site improvement's place was
// set by the user or is the remainder of the site.
namespace Brimeto.Vce.Gem
{
    public enum SiteImprovementStatus
    {
        New,
        Remainder,
    }
}
