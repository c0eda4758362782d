using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.Vce.FeatureExtraction.Classification
{
    /// <summary>
    /// A model for class refinements. Stores model inputs and outputs for reclassifying points based on DL model classification
    /// </summary>
    public class ClassRefinement : ISelectableListOption
    {
        /// <summary>
        /// List of the attributes that this refinement uses as inputs.
        /// </summary>
        public List<RulesetInput> RulesetInputs { get; set; }

        /// <summary>
        /// List of the classifications that this refinement produces as outputs.
        /// </summary>
        public List<RulesetOutput> RulesetOutputs { get; set; }

        /// <summary>
        /// Name of this classification refinement.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Type of this classification refinement.
        /// </summary>
        public string RulesetProcess { get; set; }

        public bool IsSelected { get; set; }
        public string ToolTip { get; set; }
        public string AnalyticsKey { get; set; }

        public ClassRefinement()
        {
            IsSelected = true;
        }
    }
}
