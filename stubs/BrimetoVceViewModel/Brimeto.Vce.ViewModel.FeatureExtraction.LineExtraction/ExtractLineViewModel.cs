// Stand-in for Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction.ExtractLineViewModel of the host application's
// view models: the line extraction panel: its rule sets by name (each with its view), the one shown, and closing.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.ViewModel.Interfaces;

namespace Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction
{
    public class ExtractLineViewModel
    {
        private readonly Action close;
        private string selectedRuleSet;

        /// <summary>The point checks the rule sets share.</summary>
        public static class RuleSet
        {
            /// <summary>Whether the point is given (not the undefined point).</summary>
            public static bool IsPointDefined(Point3D point) => !point.IsUndefined;

            public static bool AllPointsDefined(params Point3D[] points) => points.All(IsPointDefined);
        }

        public ExtractLineViewModel(Action close, IAnalyticsReporter analyticsReporter, ITemporaryObjectsViewer temporaryObjectsViewer, IeCogExtractionUtil eCogExtractionUtil, IExtractionTools extractionTools, Dictionary<string, (IRuleSetModel, System.Windows.Controls.UserControl)> ruleSets)
        {
            this.close = close;
            AnalyticsReporter = analyticsReporter;
            TemporaryObjectsViewer = temporaryObjectsViewer;
            ExtractionTools = extractionTools;
            RuleSets = ruleSets ?? new Dictionary<string, (IRuleSetModel, System.Windows.Controls.UserControl)>();
            SelectedRuleSet = RuleSets.Keys.FirstOrDefault();
        }

        public IAnalyticsReporter AnalyticsReporter { get; }
        public ITemporaryObjectsViewer TemporaryObjectsViewer { get; }
        public IExtractionTools ExtractionTools { get; }
        public Dictionary<string, (IRuleSetModel Model, System.Windows.Controls.UserControl View)> RuleSets { get; }
        public IEnumerable<string> RuleSetNames => RuleSets.Keys;

        /// <summary>The name of the rule set shown; the one left is deactivated.</summary>
        public string SelectedRuleSet
        {
            get => selectedRuleSet;
            set
            {
                if (value == selectedRuleSet) return;
                if (value != null && !RuleSets.ContainsKey(value)) throw new ArgumentException("No rule set is named " + value, nameof(value));
                if (selectedRuleSet != null) RuleSets[selectedRuleSet].Model.Deactivate();
                selectedRuleSet = value;
                if (value != null && RuleSets[value].Model is RuleSetModelBase model) model.IsActive = true;
            }
        }

        /// <summary>Leaves the rule set shown and closes the panel.</summary>
        public void Close()
        {
            if (selectedRuleSet != null) RuleSets[selectedRuleSet].Model.Deactivate();
            close?.Invoke();
        }
    }
}
