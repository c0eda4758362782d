/*
 * Checks the regions chosen in the classifier panel and, if they pass, runs classification on
 * them. The factory validates the regions, and the result goes to ShowValidationResult. A
 * Successful or Repaired result lets the factory build a job. That job goes to a new
 * ClassifyPointCloudsCmd, together with a table of job constructors keyed by algorithm type. An
 * Aborted result returns quietly, an Incompatible one throws with the invalid-selection text, and
 * any other status throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.UI.Utilities.CommandAttributes;
using Brimeto.Vce.Scanning.Classification;
using Brimeto.Vce.Scanning.CloudClassification;
using System.Windows.Forms;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.UIManager;
using Newtonsoft.Json;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [CommandInstantiation(CommandInstantiationScope.Application)]
    [CommandTypeUI(typeof(GenericClassifierCmdUI))]
    public partial class GenericClassifierCmd : ScanningCommand
    {
        /// <summary>
        /// Handed on to each ClassifyPointCloudsCmd that Classify creates; the constructor rejects
        /// null, so Classify uses it without a check.
        /// </summary>
        private readonly IAnalyticsReporter analyticsReporter;
        public GenericClassifierCmd(IAnalyticsReporter analyticsReporter)
        {
            if (analyticsReporter == null)
            {
                throw new ArgumentNullException(nameof(analyticsReporter));
            }
            this.analyticsReporter = analyticsReporter;
        }
        /// <summary>
        /// Classifies the specified regions.
        /// </summary>
        /// <param name="prs">The regions to be classified.</param>
        /// <param name="classificationFactory">The factory to build the classifier</param>
        /// <param name="autoSaveToDisk">True if the classification results get saved to disk automatically.</param>
        internal void Classify(IEnumerable<IPointCloudRegion> prs, ClassificationFactory classificationFactory, bool autoSaveToDisk)
        {
            // The status goes to ShowValidationResult before the switch, so that call runs for
            // every outcome, including the ones that throw below.
            var validationResults = classificationFactory.ValidateInput(prs);
            this.ShowValidationResult(validationResults);
            switch (validationResults)
            {
                case ValidationResultStatus.Aborted:
                    //The user explicitly aborted the validation via clicking on 'Cancel' in the dialog asking what to do next.
                    break;
                // An incompatible selection ends the command with an exception carrying the same
                // invalid-selection text the panel sets on its own checks.
                case ValidationResultStatus.Incompatible:
                    throw new Exception(StrongTypedStringTable.GenericClassifierCmdUI_Error_InvalidSelection);
                case ValidationResultStatus.Successful:
                case ValidationResultStatus.Repaired:
                    // Repaired falls through to share this branch with Successful, so both build
                    // the job from the same regions and factory.
                    ClassificationJob job = classificationFactory.Create(prs);
                    // Only CoreAlgo and CoreAlgoLite get a job constructor in this table; each
                    // lambda receives the type as its argument.
                    var cloudClassificationCmd = new ClassifyPointCloudsCmd(this.analyticsReporter, new Dictionary<eAlgoClassificationType, Func<eAlgoClassificationType, PointCloudClassificationJob>>()
                    {
                        { eAlgoClassificationType.CoreAlgo, (type)=>new PointCloudClassificationCAJob(type)},
                        { eAlgoClassificationType.CoreAlgoLite, (type)=>new PointCloudClassificationCALiteJob(type)}
                    });
                    cloudClassificationCmd.Classify(job, autoSaveToDisk);
                    break;
                // Any status not listed above throws here, so a new validation status needs its
                // own case.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
