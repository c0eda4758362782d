using System;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings;
using Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors.Mx9;
using Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors.Mx50;
using Brimeto.Vce.MobileMapping.Exporters.Mxdb.DataCollectors.Mx7;
using Brimeto.Vce.MobileMapping.Exporters.TMX;
using Newtonsoft.Json;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.BatchCommands
{
    /// <summary>
    /// Command ofr opening a .json batch file and apply its parameters
    /// </summary>
    [Command]
    [Guid("E4830006-BC2E-4221-9A63-92777EB2D283")]
    public class BatchOpenSettingsFileCmd : CommandBase, ILicense
    {
        /// <summary>
        /// Gets the command key.
        /// </summary>
        /// <value>
        /// The command key.
        /// </value>
        public override string Key => "BatchOpenSettingsFileCommand";

        /// <summary>
        /// Gets the name of the command, for menus/toolbars etc.
        /// </summary>
        /// <value>
        /// The command name.
        /// </value>
        public override string CommandName => AssemblyContext.GetResourceString(this.Key + ".CommandName");

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        public override string Caption => AssemblyContext.GetResourceString(this.Key + ".Caption");

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public override string Category => ToolCategoryStrings.Tools;

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        /// <value>
        /// The help topic.
        /// </value>
        public override string HelpTopic => "mobile_mapping_batch_window";

        /// <summary>
        /// Gets the small image.
        /// </summary>
        /// <value>
        /// The small image.
        /// </value>
        public override IRasterBitmap ImageSmall => null;

        /// <summary>
        /// Executes command
        /// </summary>
        /// <param name="parameters">parameters</param>
        public override void Execute(params object[] parameters)
        {
            if (MobileMappingJobAdapter.IsJobBusy(out string errorMessage))
            {
                VceMessageBox.ShowError(errorMessage);
                return;
            }

            var activeProject = TheOffice.CurrentProject.VceCoreProject;

            var batchFiles = ProjectHelper.GetSelectedBatchFiles();

            //open Json file
            var openFileDialog = new System.Windows.Forms.OpenFileDialog
            {
                Filter = StrongTable.BatchFiles,
                Title = StringTable.MobileMappingOpenBatch_Caption,
            };

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var transactionControl = TheOffice.CurrentProject.VceCoreProject.TransactionManager;
                transactionControl.AddBeginMark(CommandGranularity.Undoable, StringTable.MobileMappingBatchFile_BatchParameters_Edit);

                using (var transactMethodCall = new TransactMethodCall(transactionControl))
                {
                    foreach (var batchFile in batchFiles)
                    {
                        ApplyFileParameters(batchFile, openFileDialog.FileName);
                    }

                    transactMethodCall.Commit();
                }

                transactionControl.AddEndMark(CommandGranularity.Undoable);
            }
        }

        /// <summary>
        /// Updates the command state
        /// </summary>
        /// <param name="tool">command tool</param>
        /// <param name="currentProject">current project</param>
        public override void UpdateTool(ToolBase tool, UIProject currentProject)
        {
            if (currentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }

            //if there is no batch file in current project, this command will be disabeld
            if (!MobileMappingBatchHelper.HasMobileMappingBatchFile(currentProject.VceCoreProject))
            {
                Tool.SharedProps.Enabled = false;
                return;
            }

            Tool.SharedProps.Enabled = true;
        }

        /// <summary>
        /// Gets the license codes.
        /// </summary>
        /// <value>
        /// The license codes.
        /// </value>
        public override Feature[] LicenseCodes
        {
            get
            {
                var features = new Feature[1];
                features[0] = Feature.VisualizationProject;

                return features;
            }
        }

        /// <summary>
        /// Applys a batch setting file
        /// </summary>
        /// <param name="batchFile">bacth file</param>
        /// <param name="filePath">batch setting file</param>
        private void ApplyFileParameters(MobileMappingBatchFile batchFile, string filePath)
        {
            var batchSettings = new JsonBatchSettingsReader().ImportSettings(filePath, out string errorMessage);

            if (batchSettings != null)
            {
                ApplySettingsFileParameters(batchFile, batchSettings, filePath);
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                VceMessageBox.ShowError(errorMessage);
            }
        }

        /// <summary>
        /// Applys a batch setting
        /// </summary>
        /// <param name="batchFile">bacth file</param>
        /// <param name="batchSettings">batch setting</param>
        /// <param name="filePath">batch setting file</param>
        private void ApplySettingsFileParameters(MobileMappingBatchFile batchFile, BatchSettingsRoot batchSettings, string filePath)
        {
            batchFile.FilePath = filePath;
            SetBatchCoordSystem(batchFile, batchSettings);

            // check if there are elements for Mx9 or Mx50 scan generation
            batchFile.GenerateScans = batchSettings.Settings.ScanGenerationOptions != null &&
                (batchSettings.Settings.ScanGenerationOptions.MX9 != null || batchSettings.Settings.ScanGenerationOptions.MX50 != null);

            // Colorize generated scans, if found any ScanGenerationParams with ScanGenerationParams.ColorizationOptions == true
            batchFile.ColorizeScans =
                (batchSettings.Settings.ScanGenerationOptions != null
                && batchSettings.Settings.ScanGenerationOptions.MX9?.ColorizationOptions?.Colorize == true) ||
                batchSettings.Settings.ScanGenerationOptions != null
                && batchSettings.Settings.ScanGenerationOptions.MX50?.ColorizationOptions?.Colorize == true;

            // Update ScanClassification settings
            if (batchSettings.Settings.ClassificationSettings != null)
            {
                batchFile.Classify = true;
            }
            else
            {
                batchFile.Classify = false;
            }

            batchFile.Export = string.Empty;
            if (batchSettings.Settings.ExportToLASSplitSettings != null)
            {
                batchFile.Export += "LAS";
            }

            if (batchSettings.Settings.ExportToSolv3DSettings != null)
            {
                if (batchFile.Export != string.Empty)
                {
                    batchFile.Export += ",";
                }

                batchFile.Export += "O3D";
            }

            if (batchSettings.Settings.ExportToTopodotSettings != null &&
                (batchSettings.Settings.ExportToTopodotSettings.MX9Settings != null || batchSettings.Settings.ExportToTopodotSettings.MX50Settings != null))
            {
                if (batchFile.Export != string.Empty)
                {
                    batchFile.Export += ",";
                }

                batchFile.Export += "DOT3D";
            }

            if (batchSettings.Settings.ExportToTMXSettings != null &&
                (batchSettings.Settings.ExportToTMXSettings.MX9Settings != null || batchSettings.Settings.ExportToTMXSettings.MX50Settings != null))
            {
                if (batchFile.Export != string.Empty)
                {
                    batchFile.Export += ",";
                }

                batchFile.Export += "TMX";
            }
        }

        private void SetBatchCoordSystem(MobileMappingBatchFile batchFile, BatchSettingsRoot batchSettings)
        {
            if (batchSettings != null)
            {
                batchFile.SetCoordinateSystemParameters(batchSettings?.Settings?.CoordinatesSystem);
            }

            string json = JsonConvert.SerializeObject(batchSettings, Formatting.Indented);

            batchFile.BatchContent = json;
        }
    }
}
