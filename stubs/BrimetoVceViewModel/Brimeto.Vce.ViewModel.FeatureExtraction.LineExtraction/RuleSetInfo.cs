// Stand-in for Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction.RuleSetInfo of the host application's view
// models: an extraction rule set by name.
namespace Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction
{
    public sealed class RuleSetInfo
    {
        public RuleSetInfo(string name) { Name = name; }

        public string Name { get; }
    }
}
