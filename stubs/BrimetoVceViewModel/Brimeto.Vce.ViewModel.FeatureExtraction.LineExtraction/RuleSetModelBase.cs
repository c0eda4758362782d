// Stand-in for the host application's line extraction rule set view models (their common part): the services the
// rule set works with, kept as given.
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.ViewModel.Interfaces;

namespace Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction
{
    public abstract class RuleSetModelBase : IRuleSetModel
    {
        protected RuleSetModelBase(string name, IAnalyticsReporter analyticsReporter, ITemporaryObjectsViewer temporaryObjectsViewer, IeCogExtractionUtil eCogExtractionUtil, IExtractionTools extractionTools)
        {
            Name = name;
            AnalyticsReporter = analyticsReporter;
            TemporaryObjectsViewer = temporaryObjectsViewer;
            ECogExtractionUtil = eCogExtractionUtil;
            ExtractionTools = extractionTools;
        }

        public string Name { get; }
        public IAnalyticsReporter AnalyticsReporter { get; }
        public ITemporaryObjectsViewer TemporaryObjectsViewer { get; }
        public IeCogExtractionUtil ECogExtractionUtil { get; }
        public IExtractionTools ExtractionTools { get; }

        /// <summary>Whether the rule set is the one the panel shows.</summary>
        public bool IsActive { get; set; }

        public virtual void Deactivate() => IsActive = false;
    }
}
