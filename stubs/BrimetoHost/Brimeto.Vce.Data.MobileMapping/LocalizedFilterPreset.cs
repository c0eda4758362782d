// Stand-in for Brimeto.Vce.Data.MobileMapping.LocalizedFilterPreset of the host application's SDK: a noise filter preset with the name shown for it, and the preset kinds by name.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class LocalizedFilterPreset
    {
        public const FilterPreset Unknown = Brimeto.Vce.Data.MobileMapping.FilterPreset.Unknown;
        public const FilterPreset Generated = Brimeto.Vce.Data.MobileMapping.FilterPreset.Generated;
        public const FilterPreset MatchedCandidate = Brimeto.Vce.Data.MobileMapping.FilterPreset.MatchedCandidate;
        public const FilterPreset Contributor = Brimeto.Vce.Data.MobileMapping.FilterPreset.Contributor;
        public const FilterPreset PassingFilterButUnmatched = Brimeto.Vce.Data.MobileMapping.FilterPreset.PassingFilterButUnmatched;
        public const FilterPreset FailingFilter = Brimeto.Vce.Data.MobileMapping.FilterPreset.FailingFilter;
        public const FilterPreset FailingFilterButMatched = Brimeto.Vce.Data.MobileMapping.FilterPreset.FailingFilterButMatched;

        public LocalizedFilterPreset(FilterPreset filterPreset, string name)
        {
            FilterPreset = filterPreset;
            Name = name;
        }

        public FilterPreset FilterPreset { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
