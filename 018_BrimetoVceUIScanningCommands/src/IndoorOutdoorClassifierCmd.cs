using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.License;
using Brimeto.Vce.PointCloudIntegration.PointCloudSetModels;
using Brimeto.Vce.Scanning.Classification;
using Brimeto.Vce.Scanning.CloudClassification;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class IndoorOutdoorClassifierCmd : GenericClassifierCmd
    {
        /// <summary>
        /// The generic point cloud regions classifier's UI
        /// </summary>
        private GenericClassifierCmdUI _commandUI;

        /// <summary>
        /// Analytix reporter interface
        /// </summary>
        private readonly IAnalyticsReporter _analyticsReporter;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="analyticsReporter">Analytix reporter interface</param>
        public IndoorOutdoorClassifierCmd(IAnalyticsReporter analyticsReporter)
        {
            if (analyticsReporter == null)
                throw new ArgumentNullException(nameof(analyticsReporter));
            _analyticsReporter = analyticsReporter;
            Hidden = true;
            IsExclusive = true;
        }

        /// <summary>
        /// This property returns the command's JaedControlBar.
        /// </summary>
        public override ContainerControl CommandUI => _commandUI;

        /// <summary>
        /// Returns the command's key, optional. If key is defined it will uniquely identify this command 
        /// </summary>
        public override string Key => "IndoorOutdoorClassifier";

        /// <summary>
        /// Returns the command's name. The same command can't have more than one command object that 
        /// returns the same name value.
        /// </summary>
        public override string CommandName => "Classify classes for regions";

        /// <summary>
        /// Returns the command's caption.
        /// </summary>
        public override string Caption => StrongTypedStringTable.IndoorOutdoorClassifierCmd_Caption;

        /// <summary>
        /// Returns the category of this command. Use this property to put this command in a particular category
        /// in this case it is a tool.
        /// </summary>
        public override string Category => ToolCategoryStrings.Tools;

        /// <summary>
        /// Returns the basic image for the command.
        /// </summary>
        public override IRasterBitmap ImageSmall => GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);

        /// <summary>
        /// The help topic for this command. This is optional.
        /// </summary>
        public override string HelpTopic => "WTS_TO_Indoor_Outdoor_Classifier_Tool";

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="Parameters">
        /// Parameters is an optional parameter.
        /// Parameter 1 is the algorithm classification type, parameter 2 the point cloud regions to classify.
        /// Without them the classifier's UI is shown.
        /// </param>
        public override void Execute(params object[] Parameters)
        {
            if (Parameters is not null && Parameters.Length == 2 && Parameters[0] is eAlgoClassificationType classificationType && Parameters[1] is IEnumerable<IPointCloudRegion> items)
            {
                Execute(classificationType, items);
            }
            else
            {
                Execute();
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="classificationType">The algorithm classification type</param>
        /// <param name="items">PointCloudRegions of the classifier data type</param>
        private void Execute(eAlgoClassificationType classificationType, IEnumerable<IPointCloudRegion> items)
        {
            ClassificationFactory c = CreateClassificationFactoryWithAllClassesEnabled(classificationType);
            Classify(items, c, true);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        private void Execute()
        {
            if (_commandUI is null)
            {
                _commandUI = new GenericClassifierCmdUI(this, eAlgoClassificationType.Outdoor, _analyticsReporter);
            }
            ShowCommand();
        }

        /// <summary>
        /// Called by the UIManager to update the state of this tool.
        /// </summary>
        /// <param name="Tool">Pointer to the tool to be updated. IMPORTANT: We don't call any method
        /// of the ToolBase class, just modify its SharedProps.Enabled
        /// directly for performance purposes.</param>        
        /// <param name="CurrentProject">The current project (in case it is open)</param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null)
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// LicenseCodes
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes => new Feature[] {Feature.VCE_SCAN};
    }
}
