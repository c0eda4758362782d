// Stand-in for Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction.ExtractRoadMarkingsViewModel of the host
// application's view models: the rule set of the line extraction panel that extracts road markings (dashed or solid
// lines, or lines to a next point), with its view.
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.ViewModel.Interfaces;

namespace Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction
{
    public class ExtractRoadMarkingsViewModel : RuleSetModelBase
    {
        public enum SupportedLineTypes
        {
            Dashed,
            Solid,
            NextPoint,
        }

        public static RuleSetInfo RoadMarkingsRuseSet { get; } = new RuleSetInfo("Road markings");

        public ExtractRoadMarkingsViewModel(IAnalyticsReporter analyticsReporter, ITemporaryObjectsViewer temporaryObjectsViewer, IeCogExtractionUtil eCogExtractionUtil, IExtractionTools extractionTools)
            : base(RoadMarkingsRuseSet.Name, analyticsReporter, temporaryObjectsViewer, eCogExtractionUtil, extractionTools)
        {
        }

        /// <summary>The view the rule set shows in.</summary>
        public IExtractRoadMarkingsView UI { get; set; }

        /// <summary>The kind of line to extract.</summary>
        public SupportedLineTypes LineType { get; set; } = SupportedLineTypes.Dashed;
            /// <summary>The feature code the extracted lines take.</summary>
        public string FeatureCode { get; set; }

        /// <summary>The feature code observation (code and attributes) keyed for the extracted lines.</summary>
        public Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation FeatureObservation { get; set; }
    }
}
