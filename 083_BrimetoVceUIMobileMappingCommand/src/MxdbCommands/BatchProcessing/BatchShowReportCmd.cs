/*
 * Provides a UI command that opens the report of each selected mobile mapping batch file and warns
 * about the files whose report cannot be opened. CanExecute enables the command only for a loaded
 * project that holds a batch file, with at least one such file selected. Execute then walks the
 * selected files in serial-number order. For each file it uses the stored report path when that
 * file exists. Otherwise it asks the external service about the file's execution and tries, in
 * turn, its error file, a report rebuilt from its serialized output, and a report inside a folder
 * named after the batch file. Each opened path is written back to BatchReportPath, and the files
 * that fail are gathered into one warning box shown at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using Brimeto.ExternalService.API.Client;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.BatchProcessing
{
    [UiCommand, Guid("3F6ADB60-ECD3-4ECD-927B-52FE40069593")]
    public class BatchShowReportCmd : IUiCommand
    {
        private const string CommandKey = "BatchShowReportCmd";
        /// <summary>
        /// Holds the command's display metadata; the properties and the CaptionChanged and
        /// ImageNameChanged events below all forward to it.
        /// </summary>
        private readonly UiCommandBaseImplementation _uiCommand;
        /// <summary>
        /// Built over the assumed-project observable and used only to forward CanExecuteChanged
        /// subscriptions; CanExecute does its own checks.
        /// </summary>
        private readonly IHandleCanExecuteForICommands _projectNotNullCanExecuteImplementation;
        private readonly IClientSupport _clientSupport;
        private readonly ILoggerFactory _loggerFactory;

        public BatchShowReportCmd(IClientSupport clientSupport, ILoggerFactory loggerFactory)
        {
            _clientSupport = clientSupport;
            _projectNotNullCanExecuteImplementation = new ProjectNotNullCanExecuteImplementation(this, clientSupport.InputSettings.AssumedProjectObservable);
            _uiCommand = new UiCommandBaseImplementation(@"BatchShowReportCmd")
            {
                ImageName = "BatchExportReport(24x24).bmp",
                Caption = StrongTable.BatchShowReportCmd_Caption,
                Category = ToolCategoryStrings.Tools,
                CommandName = StrongTable.BatchShowReportCmd_CommandName,
                Hidden = false,
                HelpTopic = "PLSBatchView",
                ShortCaption = StrongTable.BatchShowReportCmd_ShortCaption,
                ToolTipText = StrongTable.BatchShowReportCmd_ToolTip_Text,
                ToolTipTitle = StrongTable.BatchShowReportCmd_ToolTip_Title,
            };
            _loggerFactory = loggerFactory;
        }

        public string Key => _uiCommand.Key;
        public string Caption { get => _uiCommand.Caption; set => _uiCommand.Caption = value; }
        public string Category { get => _uiCommand.Category; set => _uiCommand.Category = value; }
        public string CommandName { get => _uiCommand.CommandName; set => _uiCommand.CommandName = value; }
        public bool Hidden { get => _uiCommand.Hidden; set => _uiCommand.Hidden = value; }
        public string HelpTopic { get => _uiCommand.HelpTopic; set => _uiCommand.HelpTopic = value; }
        public string ImageName { get => _uiCommand.ImageName; set => _uiCommand.ImageName = value; }
        public string ShortCaption { get => _uiCommand.ShortCaption; set => _uiCommand.ShortCaption = value; }
        public string ToolTipTitle { get => _uiCommand.ToolTipTitle; set => _uiCommand.ToolTipTitle = value; }
        public string ToolTipText { get => _uiCommand.ToolTipText; set => _uiCommand.ToolTipText = value; }
        public string DescriptionOnMenu => _uiCommand.DescriptionOnMenu;
        public event EventHandler CaptionChanged
        {
            add
            {
                _uiCommand.CaptionChanged += value;
            }

            remove
            {
                _uiCommand.CaptionChanged -= value;
            }
        }

        public event EventHandler ImageNameChanged
        {
            add
            {
                _uiCommand.ImageNameChanged += value;
            }

            remove
            {
                _uiCommand.ImageNameChanged -= value;
            }
        }

        /// <summary>
        /// Ties the command to the MobileMappingRepostprocessing license feature; a new array is
        /// returned on every read.
        /// </summary>
        public Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return new[] { Brimeto.Vce.License.Feature.MobileMappingRepostprocessing };
            }
        }

        public bool IsLicenseValid() => this.IsLicenseValidExt();

        #region ProjectNotNullCanExecuteImplementation
        public event EventHandler CanExecuteChanged
        {
            add
            {
                _projectNotNullCanExecuteImplementation.CanExecuteChanged += value;
            }

            remove
            {
                _projectNotNullCanExecuteImplementation.CanExecuteChanged -= value;
            }
        }

        /// <summary>
        /// Returns true only when there is a current project, that project holds a mobile mapping
        /// batch file, and the global selection contains at least one of them; a null office or
        /// project at any level yields false.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            var currentProject = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (currentProject == null)
            {
                return false;
            }

            if (!MobileMappingBatchHelper.HasMobileMappingBatchFile(currentProject))
            {
                return false;
            }

            if (!Brimeto.Vce.Core.GlobalSelection.SelectedMembers(currentProject)
                .OfType<MobileMappingBatchFile>()
                .Any())
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Sorts the names of files it cannot serve into two lists. invalidReportNames holds files
        /// whose report is not available, and invalidReportName holds files that keep a non-blank
        /// report path that no longer resolves. Both lists feed one warning message after the loop.
        /// </summary>
        public void Execute(object parameter)
        {
            var invalidReportNames = new List<string>();
            var invalidReportName = new List<string>();

            var currentProject = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            // Ordering by SerialNumber fixes the order in which reports open and in which names
            // appear in the warning.
            IOrderedEnumerable<MobileMappingBatchFile> selectedMobileMappingBatchFiles = Brimeto.Vce.Core.GlobalSelection.SelectedMembers(currentProject)
                .OfType<MobileMappingBatchFile>()
                .OrderBy(f => ((SnapInTransact)f).SerialNumber);

            // Without a client the command ends silently, even for files whose stored report path
            // exists locally.
            var client = new BrimetoExternalServiceClientFactory().CreateClient();
            if (client == null)
            {
                return;
            }

            // Stays null when the service call fails, and a null list sends every file to the
            // local-path branch further down instead of the service lookup.
            IEnumerable<int> executions = null;

            try
            {
                // Result waits synchronously for the service call; only the execution ids are
                // kept, to check below whether a file's execution is known to the service.
                executions = client.Executions_GetExecutionsAsync().Result.Select(r => r.Id);
            }
            catch
            {
                // Nothing
            }

            // Any exception inside this block, whether from a service call, report creation or
            // Process.Start, stops processing the remaining files, and no message is shown.
            try
            {
                foreach (var mobileMappingBatchFile in selectedMobileMappingBatchFiles)
                {
                    var batchReportPath = mobileMappingBatchFile.BatchReportPath;
                    // The service lookup runs only when the execution list was fetched and the
                    // stored report path is blank or points at a missing file.
                    if (executions != null && (string.IsNullOrEmpty(batchReportPath) || string.IsNullOrWhiteSpace(batchReportPath) || !File.Exists(batchReportPath)))
                    {
                        // A file whose execution id the service does not list goes straight into
                        // the not-available list further down.
                        if (executions.Contains((int)mobileMappingBatchFile.ExecutionId))
                        {
                            var execution = client.Executions_GetExecutionAsync((int)mobileMappingBatchFile.ExecutionId).Result;
                            // A null execution counts as not available.
                            if (execution == null)
                            {
                                invalidReportNames.Add(Path.GetFileName(mobileMappingBatchFile.VCEProjectPath));
                                continue;
                            }

                            // Completed, failed and cancelled executions are finished, so their
                            // outputs are searched; any other status skips ahead to the old-naming
                            // lookup.
                            if (execution.Status == ActionStatus.Complete || execution.Status == ActionStatus.Failed || execution.Status == ActionStatus.Cancelled)
                            {
                                bool outputFound = false;
                                IDictionary<string, object> outputs = execution.Output;
                                if (outputs != null)
                                {
                                    // First choice is the execution's error file, opened when the
                                    // output entry is a non-blank string that names an existing
                                    // file.
                                    if (outputs.TryGetValue("errorFilePath", out object errorFilePath))
                                    {
                                        if (errorFilePath is string knownErrorFilePath)
                                        {
                                            if (!string.IsNullOrEmpty(knownErrorFilePath) && !string.IsNullOrWhiteSpace(knownErrorFilePath) && File.Exists(knownErrorFilePath))
                                            {
                                                outputFound = true;
                                                Process.Start(knownErrorFilePath);

                                                // Update batchReportpath
                                                mobileMappingBatchFile.BatchReportPath = knownErrorFilePath;
                                                continue;
                                            }
                                        }
                                    }

                                    // Second choice rebuilds a report from the serialized JSON
                                    // output with BatchHelper.CreateAndSaveReport and opens it if
                                    // the saved file exists; a null parse result or a missing file
                                    // falls through to the old naming.
                                    if (outputs.TryGetValue("serializedOutput", out object serializedOutput))
                                    {
                                        if (serializedOutput is string knownSerialized)
                                        {
                                            BatchOutput ouput = BatchOutput.GetOuputFromJson(knownSerialized);
                                            if (ouput != null)
                                            {
                                                string reportOutputPath = BatchHelper.CreateAndSaveReport(currentProject, ouput);
                                                if (File.Exists(reportOutputPath))
                                                {
                                                    outputFound = true;
                                                    Process.Start(reportOutputPath);

                                                    // Update batchReportpath
                                                    mobileMappingBatchFile.BatchReportPath = reportOutputPath;
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (!outputFound)
                                {
                                    // try the old naming
                                    var batchFilePath = mobileMappingBatchFile.VCEProjectPath;
                                    // The old report sits in a folder named after the batch file,
                                    // so the batch file itself must exist before that path is
                                    // built.
                                    if (BatchHelper.FileExists(batchFilePath))
                                    {
                                        var batchReportPath2 = this.GetOldBatchReportPath(batchFilePath);
                                        if (BatchHelper.FileExists(batchReportPath2))
                                        {
                                            outputFound = true;

                                            // Update batchReportpath
                                            mobileMappingBatchFile.BatchReportPath = batchReportPath2;
                                            Process.Start(batchReportPath2);
                                            continue;
                                        }
                                    }
                                }

                                if (outputFound)
                                {
                                    continue;
                                }

                                // Report is not available
                                invalidReportNames.Add(Path.GetFileName(mobileMappingBatchFile.VCEProjectPath));
                                continue;
                            }

                            // Executions in any other status have no outputs to read, so only the
                            // old-naming report is tried.
                            var batchFilePath2 = mobileMappingBatchFile.VCEProjectPath;
                            if (BatchHelper.FileExists(batchFilePath2))
                            {
                                var batchReportPath2 = this.GetOldBatchReportPath(batchFilePath2);
                                if (BatchHelper.FileExists(batchReportPath2))
                                {
                                    // Update batchReportpath
                                    mobileMappingBatchFile.BatchReportPath = batchReportPath2;
                                    Process.Start(batchReportPath2);
                                    continue;
                                }
                            }

                            invalidReportNames.Add(Path.GetFileName(mobileMappingBatchFile.VCEProjectPath));
                            continue;
                        }

                        // Reached when the service does not list the file's execution id.
                        invalidReportNames.Add(Path.GetFileName(mobileMappingBatchFile.VCEProjectPath));
                        continue;
                    }

                    // Reached when the execution list is unavailable or the stored path exists.
                    // With no execution list, a blank or stale path lands in the else branch
                    // because File.Exists is false for it.
                    if (File.Exists(batchReportPath))
                    {
                        Process.Start(batchReportPath);
                    }
                    else
                    {
                        // Redirect to old report
                        var batchFilePath = mobileMappingBatchFile.VCEProjectPath;
                        if (BatchHelper.FileExists(batchFilePath))
                        {
                            var batchReportPath2 = this.GetOldBatchReportPath(batchFilePath);
                            if (BatchHelper.FileExists(batchReportPath2))
                            {
                                // Update batchReportpath
                                mobileMappingBatchFile.BatchReportPath = batchReportPath2;
                                Process.Start(batchReportPath2);
                                continue;
                            }
                        }

                        // If the Batch wasn't processed with another instance of VCE then its report is accessible
                        if (BatchHelper.IsNullOrEmptyOrWhiteSpace(batchReportPath))
                        {
                            // A blank stored path means no report was recorded, so the file is
                            // listed as not available; a non-blank path that no longer resolves
                            // goes to the list reported as unable to generate.
                            invalidReportNames.Add(Path.GetFileName(mobileMappingBatchFile.VCEProjectPath));
                        }
                        else
                        {
                            invalidReportName.Add(Path.GetFileName(mobileMappingBatchFile.VCEProjectPath));
                        }
                    }
                }

                // Builds one message from both lists; for files named A.x and B.x a list becomes
                // "\n- A.x; \n- B.x; ", which is inserted into the localized format string.
                string msg = string.Empty;
                if (invalidReportNames.Count > 0)
                {
                    string reports = string.Empty;
                    foreach (string invalidReportName2 in invalidReportNames)
                    {
                        reports += "\n- " + invalidReportName2 + "; ";
                    }

                    msg += string.Format(StrongTable.BatchShowReportCmd_Warning_ReportNotAvailable, reports);
                }

                if (invalidReportName.Count > 0)
                {
                    string reports = string.Empty;
                    foreach (string invalidReportName2 in invalidReportName)
                    {
                        reports += "\n- " + invalidReportName2 + "; ";
                    }

                    // The second block is separated from the first by a blank line; when only this
                    // list has entries, the message starts with two line breaks.
                    msg += "\n\n" + string.Format(
                        StrongTable.BatchShowReportCmd_Warning_CannotGenerateReport,
                        reports);
                }

                // No box is shown when every selected file's report was opened.
                if (msg != string.Empty)
                {
                    MessageBox.Show(msg, StrongTable.BatchShowReportCmd_MessageBox_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            { // Nothing
            }
        }

        /// <summary>
        /// For D:\jobs\run1.ext the result is D:\jobs\run1 joined with
        /// MobileMappingBatchExtension.BatchReportFileName, that is, a fixed file name inside a
        /// folder named after the batch file.
        /// </summary>
        private string GetOldBatchReportPath(string path) => Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path), MobileMappingBatchExtension.BatchReportFileName);
    }
}
