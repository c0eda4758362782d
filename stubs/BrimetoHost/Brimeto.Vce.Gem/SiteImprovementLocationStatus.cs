// Stand-in for Brimeto.Vce.Gem.SiteImprovementLocationStatus of the host application's SDK: the names another version gives
// the site-improvement locations' statuses, on the stand-in's SiteImprovementStatus (a location taken into its region is
// cleared; one left over is an advisory).
namespace Brimeto.Vce.Gem
{
    public static class SiteImprovementLocationStatus
    {
        public const SiteImprovementStatus Cleared = SiteImprovementStatus.New;
        public const SiteImprovementStatus Advisory = SiteImprovementStatus.Remainder;
    }
}
