// Stand-in for Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction.ExtractCurbAndGutterViewModel of the host application's view models:
// the rule set of the line extraction panel that extracts curbs and gutters.
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.FeatureExtraction;

namespace Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction
{
    public class ExtractCurbAndGutterViewModel : RuleSetModelBase
    {
        public static RuleSetInfo CurbAndGutterRuleSet { get; } = new RuleSetInfo("Curb and gutter");

        public ExtractCurbAndGutterViewModel(IAnalyticsReporter analyticsReporter, ITemporaryObjectsViewer temporaryObjectsViewer, IeCogExtractionUtil eCogExtractionUtil, IExtractionTools extractionTools)
            : base(CurbAndGutterRuleSet.Name, analyticsReporter, temporaryObjectsViewer, eCogExtractionUtil, extractionTools)
        {
        }
    }
}
