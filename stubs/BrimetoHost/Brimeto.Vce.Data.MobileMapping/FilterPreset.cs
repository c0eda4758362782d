// Stand-in for Brimeto.Vce.Data.MobileMapping.FilterPreset of the host application's SDK: the kinds of noise filter presets of scan generation.
namespace Brimeto.Vce.Data.MobileMapping
{
    public enum FilterPreset
    {
        Unknown,
        Generated,
        MatchedCandidate,
        Contributor,
        PassingFilterButUnmatched,
        FailingFilter,
        FailingFilterButMatched,
        DefaultMx8,
        DefaultMx50,
        DefaultMx60
    }
}
