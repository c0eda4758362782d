// Stand-in for Brimeto.Vce.Gem.ESiteImprovementLocationStatus of the host application's SDK: a site improvement place's status
// under the names the site-regions panel gives it: a place of a site improvement the project holds (concordance match), and a
// place identified as the remainder of the site (no match).
namespace Brimeto.Vce.Gem
{
    public static class ESiteImprovementLocationStatus
    {
        public const SiteImprovementStatus ConcordanceMatch = SiteImprovementStatus.New;
        public const SiteImprovementStatus Identified = SiteImprovementStatus.Remainder;
    }
}
