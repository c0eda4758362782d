using System;
using System.Linq;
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
using Newtonsoft.Json;
using Brimeto.Vce.Core;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.BatchCommands
{
    /// <summary>
    ///  Class which executes the command for exporting maobile mapping batch parameters into a file.
    /// </summary>
    [Command]
    [Guid("5D9F9AE8-80AF-49D3-BC4F-C487C5A38227")]
    public class BatchExportParametersCmd : CommandBase, ILicense
    {
        /// <summary>
        /// Gets the command key.
        /// </summary>
        /// <value>
        /// The command key.
        /// </value>
        public override string Key => "BatchExportParametersCommand";

        /// <summary>
        /// Gets the name of the command, for menus/toolbars etc.
        /// </summary>
        /// <value>
        /// The command name.
        /// </value>
        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + ".CommandName");
            }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + ".Caption");
            }
        }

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
        public override string HelpTopic
        {
            get
            {
                return "mobile_mapping_batch_window";
            }
        }

        /// <summary>
        /// Gets the small image.
        /// </summary>
        /// <value>
        /// The small image.
        /// </value>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Executes the command - to actually do something when the command is executed,
        /// note may be executed from menu or toolbar, but the UpdateTool will have been called prior,
        /// and hence the code which determines e.g. whether the command should be enabled should be located there.
        /// The "parameters" are called enmass when called, as an array.  Generally we are only interested in the first/"0th" parameter.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public override void Execute(params object[] parameters)
        {
            if (MobileMappingJobAdapter.IsJobBusy(out string errorMessage))
            {
                VceMessageBox.ShowError(errorMessage);
                return;
            }

            var activeProject = TheOffice.CurrentProject.VceCoreProject;

            var batchFiles = ProjectHelper.GetSelectedBatchFiles();

            //open a save file dialog box to select where to save the json file
            var saveFileDialog = new System.Windows.Forms.SaveFileDialog
            {
                Filter = StrongTable.BatchFiles,
                Title = StringTable.MobileMappingBatchExportParams_Caption,
                DefaultExt = ".json"
            };

            if(saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var transactionControl = TheOffice.CurrentProject.VceCoreProject.TransactionManager;
                transactionControl.AddBeginMark(CommandGranularity.Undoable,Caption);
                foreach (var batchFile in batchFiles)
                {
                    ExportBatchToJSON(batchFile, saveFileDialog.FileName);
                }

                transactionControl.AddEndMark(CommandGranularity.Undoable);
            }
        }

        /// <summary>
        /// Updates the sharedProps of the associated tool.
        /// </summary>
        /// <param name="tool">The tool.</param>
        /// <param name="currentProject">The current project.</param>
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
        /// Exports from a Batch to Json file
        /// </summary>
        /// <param name="batchFile">selected batch file</param>
        /// <param name="savePath">path where the json file is saved</param>
        private void ExportBatchToJSON(MobileMappingBatchFile batchFile, string savePath)
        {
            BatchSettingsRoot batchSettings = JsonConvert.DeserializeObject<BatchSettingsRoot>(batchFile.BatchContent);

            bool fileSave = new JsonBatchSettingsWriter().ExportBatchSettings(batchSettings, savePath, out string errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
            {
                VceMessageBox.ShowError(errorMessage);
            }

            //update the batch file path
            var transactionControl = TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            transactionControl.AddBeginMark(CommandGranularity.Undoable, StringTable.MobileMappingBatchFile_BatchParameters_Edit);
            using (TransactMethodCall transactMethodCall = new TransactMethodCall(transactionControl))
            {
                batchFile.FilePath = savePath;

                transactMethodCall.Commit();
            }
            transactionControl.AddEndMark(CommandGranularity.Undoable);
        }
    }
}
