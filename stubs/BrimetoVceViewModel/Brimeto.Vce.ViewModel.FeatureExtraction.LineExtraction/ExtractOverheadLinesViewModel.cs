// Stand-in for Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction.ExtractOverheadLinesViewModel of the host application's view models:
// the rule set of the line extraction panel that extracts the overhead (power) lines.
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.FeatureExtraction;

namespace Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction
{
    public class ExtractOverheadLinesViewModel : RuleSetModelBase
    {
        public static RuleSetInfo PowerLineRuleSet { get; } = new RuleSetInfo("Power lines");

        public ExtractOverheadLinesViewModel(IAnalyticsReporter analyticsReporter, ITemporaryObjectsViewer temporaryObjectsViewer, IeCogExtractionUtil eCogExtractionUtil, IExtractionTools extractionTools)
            : base(PowerLineRuleSet.Name, analyticsReporter, temporaryObjectsViewer, eCogExtractionUtil, extractionTools)
        {
        }
    }
}
