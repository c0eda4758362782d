/*
 * Runs classification of selected point cloud regions as an exclusive command. Classify first
 * checks that scanning workflows are enabled for the current project. It then wraps the classifier
 * service call in a wait cursor, a pair of transaction marks and a progress bar, and shows a
 * message box if classification reports failure. CreateClassificationFactoryWithAllClassesEnabled
 * builds a factory holding every class value for an algorithm type, ready to pass to Classify.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.ProgressAdapting;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.License;
using Brimeto.Vce.PointCloudIntegration;
using Brimeto.Vce.PointCloudIntegration.PointCloudSetModels;
using Brimeto.Vce.Scanning.CloudClassification;
using Brimeto.Vce.Scanning.Classification;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command for generic point cloud regions classification
    /// </summary>

    public abstract partial class GenericClassifierCmd : ScanningCommand, ICommandIconExtension, ILicense, IGenericClassifier
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GenericClassifierCmd()
        {
            IsExclusive = true;
        }

        /// <summary>
        /// Classifies the selected point cloud regions.
        /// </summary>
        /// <param name="selectedPointCloudRegions">The selected point cloud regions</param>
        /// <param name="factory">The classification factory.</param>
        /// <param name="mergeRegionsPerClass">A flag, if true the regions will be merged per class</param>
        public void Classify(IEnumerable<IPointCloudRegion> selectedPointCloudRegions, IClassificationFactory factory, bool mergeRegionsPerClass)
        {
            Brimeto.Vce.Core.Components.Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // When workflows are disabled the method returns before the try block, so no
            // transaction marks are added and the global selection is left untouched.
            if (!ScanningWorkflows.Enabled(project))
            {
                return;
            }

            try
            {
                using PostWaitCursor cursor = new PostWaitCursor();

                // Opens an element-granularity transaction span captioned with the command's
                // caption; the matching end mark is added only after the progress block completes.
                project.TransactionManager.AddBeginMark(CommandGranularity.Element,
                    Caption);

                // The progress bar title is looked up from the resource key formed by Key plus
                // ".Caption".
                using (var progressBarManager = new CYRAREX_ProgressBarManager(AssemblyContext.GetResourceString(Key + ".Caption", true),
                           string.Empty))
                {
                    using var progressAdapter = new ProgressAdapter();
                    // A single task is registered whose progress is pushed from outside; its
                    // register is handed to the classifier service to report progress.
                    var progressRegister =
                        progressAdapter.AddExternallyUpdatedIntegralProgressTask("progress", 0, string.Empty);
                    // Binds the adapter to the shared progress bar so the task's updates become
                    // visible.
                    progressAdapter.TryProvideTarget(CYRAREX_ProgressBar.ProgressBar);

                    // The classifier is resolved from the project's services on each call; a false
                    // result means classification failed and triggers the error dialog, while the
                    // end mark is still added afterwards.
                    if (!project.ResolveService<IPointCloudRegionClassifier>().Classify(selectedPointCloudRegions, factory,
                            mergeRegionsPerClass, progressRegister))
                    {
                        MessageBox.Show(StrongTypedStringTable.GenericClassifierCmdUI_Message_Failed, StrongTypedStringTable.GenericClassifierCmdUI_Caption_Failed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                project.TransactionManager.AddEndMark(CommandGranularity.Element);
            }
            finally
            {
                // Runs in finally, so the selection is cleared after success, failure or an
                // exception.
                GlobalSelection.Clear();
            }
        }

        /// <summary>
        /// Get a classification factory with all the classes enabled.
        /// </summary>
        /// <param name="classificationType">The type of the classification algorithm to use</param>
        public ClassificationFactory CreateClassificationFactoryWithAllClassesEnabled(eAlgoClassificationType classificationType)
        {
            // For example, Indoor yields a factory listing every ClassificationIndoorType value;
            // any type not handled here throws NotImplementedException.
            switch (classificationType)
            {
                case eAlgoClassificationType.Outdoor:
                    return new ClassificationFactory(
                        Enum.GetValues(typeof(ClassificationOutdoorType)).Cast<ClassificationOutdoorType>().ToList());

                case eAlgoClassificationType.Indoor:
                    return new ClassificationFactory(
                        Enum.GetValues(typeof(ClassificationIndoorType)).Cast<ClassificationIndoorType>().ToList());

                case eAlgoClassificationType.Tunnel:
                    return new ClassificationFactory(
                        Enum.GetValues(typeof(ClassificationTunnelType_SDE)).Cast<ClassificationTunnelType_SDE>()
                            .ToList());

                default:
                    throw new NotImplementedException();
            }
        }
    }
}
