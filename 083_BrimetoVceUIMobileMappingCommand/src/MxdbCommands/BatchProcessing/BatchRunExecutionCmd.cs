/*
 * Provides a UI command that posts the current project's mobile mapping batch files to an external
 * service for execution. Execute takes the selected batch files, or every batch file of the
 * project when none is selected, and validates them. It may stop after opening the validation log.
 * For each file that has missions, it rewrites the JSON settings with the file's coordinate system
 * and gathers run ids and SBET data through ProcessParameters. ProcessExecutionAsync then posts
 * one execution, and a positive id is saved on the file and handed to the batch monitor. Caption
 * and image members forward to one shared UiCommandBaseImplementation.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Brimeto.ExternalService.API.Client;
using Brimeto.ExternalService.Core;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings;
using Brimeto.Vce.UI.MobileMappingCommands.BatchProcessing;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.WrapperDefinitions.InputData;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.BatchProcessing
{
    /// <summary>
    /// UI command that runs mobile mapping batches, gated by the MobileMapping license feature and
    /// by the presence of an open project.
    /// </summary>
    [UiCommand]
    [Guid("DA36DC72-800F-4B82-BFAC-1DA7B0A02533")]
    public class BatchRunExecutionCmd : IUiCommand, License.ILicense
    {
        public BatchRunExecutionCmd(IClientSupport clientSupport, ILoggerFactory loggerFactory)
        {
            _clientSupport = clientSupport;
            
            // Static caption, help and tooltip data are set once here under CommandKey; the public
            // properties below read and write this object.
            _execCommandCaption = new UiCommandBaseImplementation(CommandKey)
            {
                ImageName = "BatchRunExecution",
                Caption = StrongTable.BatchRunExecutionCmd_Caption,
                Category = ToolCategoryStrings.Tools,
                CommandName = StrongTable.BatchRunExecutionCmd_CommandName,
                Hidden = false,
                HelpTopic = "BatchRunExecution",
                ShortCaption = StrongTable.BatchRunExecutionCmd_ShortCaption,
                ToolTipText = StrongTable.BatchRunExecutionCmd_ToolTip_Text,
                ToolTipTitle = StrongTable.BatchRunExecutionCmd_ToolTip_Title
            };
            // The handler watches the client's assumed-project observable and raises
            // CanExecuteChanged, so the command's enabled state can follow project changes.
            _canExecuteHandler = new ProjectNotNullCanExecuteImplementation(this, clientSupport.InputSettings.AssumedProjectObservable);
            _loggerFactory = loggerFactory;
        }

        /// <summary>
        /// Subscriptions are passed straight to the project-watching handler; this class keeps no
        /// listeners of its own.
        /// </summary>
        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                _canExecuteHandler.CanExecuteChanged += value;
            }
            remove
            {
                _canExecuteHandler.CanExecuteChanged -= value;
            }
        }

        
        /// <summary>
        /// Method will determine whether this command can be executed:
        /// a project must be open and hold a mobile mapping batch file
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            Brimeto.Vce.Core.Components.Project project = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (project == null)
                return false;

            return MobileMappingBatchHelper.HasMobileMappingBatchFile(project);
        }

        private readonly IClientSupport _clientSupport;
        private readonly ILoggerFactory _loggerFactory;
        private const String CommandKey = "BatchRunMobileMappingProcessing";
        private readonly UiCommandBaseImplementation _execCommandCaption;
        private readonly IHandleCanExecuteForICommands _canExecuteHandler;
        /// <summary>
        /// One factory per command instance; a new API client is created from it for every batch
        /// file processed.
        /// </summary>
        private BrimetoExternalServiceClientFactory _clientFactory = new BrimetoExternalServiceClientFactory();
        /// <summary>
        /// Files are processed one at a time in SerialNumber order. Each post is awaited before the
        /// next file starts.
        /// </summary>
        public async void Execute(object parameter)
        {
            Project project = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
            if (project == null)
                return;

            // A non-empty selection wins, so only the selected batch files run. Otherwise the
            // project's full list is used. Both sets are ordered by SerialNumber.
            var mmBatchFilesSelected = GlobalSelection.SelectedMembers(project).OfType<MobileMappingBatchFile>()?.OrderBy(f => f.SerialNumber);
            var mmBatchesFiles = mmBatchFilesSelected?.Any() == true ? mmBatchFilesSelected : MobileMappingBatchHelper.GetMobileMappingBatchFiles(project)?.OrderBy(f => f.SerialNumber);

            var validator = new BatchValidator(project);
            if (validator.Validate(mmBatchesFiles) == false)
            {
                // The log is written and opened with the system's default handler before any
                // message box appears, so the details are visible while the user answers.
                var logFile = validator.CreateValidationLogFile();

                int nbErrors;
                int nbWarnings;
                MessageBoxResult ret;

                Process.Start(logFile);

                // Critical errors are added to ordinary errors, so the message reports them as one
                // count.
                nbErrors = validator.NbErrors + validator.NbCriticalErrors;
                nbWarnings = validator.NbWarnings;

                // If validation fails with zero errors and zero warnings, no message is shown and
                // execution continues.
                if (nbErrors + nbWarnings > 0)
                {
                    ret = MessageBox.Show(String.Format(StrongTable.BatchExecution_Validation_DisplayMessage, nbErrors, nbWarnings), StrongTable.BatchExecution_Validation_DisplayTitle, MessageBoxButton.OK);
                    // The box offers only OK, so the result is OK. Any error stops the whole
                    // command; warnings alone let it run. For example, 0 errors and 3 warnings
                    // proceed, while 1 error and 0 warnings returns here.
                    if (ret == MessageBoxResult.No || ((nbErrors > 0) && (ret == MessageBoxResult.OK)) || ret == MessageBoxResult.Cancel)
                        return;
                }
            }

            foreach (var mmBatchFile in mmBatchesFiles)
            {
                // There is no mission to process
                if (!mmBatchFile.OfType<MobileMappingBatchMission>().Any())
                    continue;

                // Item1 maps mission data to run ids and calibration; Item2 holds the SBET details
                // for each mission.
                var missionParameters = ProcessParameters(mmBatchFile);
                IReadOnlyDictionary<string, MissionExtraInfo> mxdbsAndRunIds = missionParameters.Item1;
                IReadOnlyDictionary<string, Dictionary<SbetInfo, object>> sbets = missionParameters.Item2;

                var batchContent = mmBatchFile.BatchContent;
                // A batch whose JSON content cannot be read into settings is skipped, and the loop
                // moves on to the next file.
                var settings = new JsonBatchSettingsReader().ReadJsonString(batchContent);
                if (settings == null)
                    continue;

                // A non-blank CSIB string on the file sets the coordinate system; a blank one
                // clears it, so the batch content's own value is never kept.
                if (!string.IsNullOrEmpty(mmBatchFile.CSIBString) && !string.IsNullOrWhiteSpace(mmBatchFile.CSIBString))
                {
                    settings.Settings.CoordinatesSystem = new CSDInformation(mmBatchFile.CSIBString);
                }
                else
                {
                    settings.Settings.CoordinatesSystem = null;
                }

                var swSettingsFile = new JsonBatchSettingsWriter();

                // The re-serialized settings, carrying the coordinate-system change, replace the
                // stored content that is sent to the service.
                batchContent = Newtonsoft.Json.JsonConvert.SerializeObject(settings, Newtonsoft.Json.Formatting.Indented);

                IBrimetoExternalServiceClient apiClient = _clientFactory.CreateClient();
                // A non-positive id means no execution is recorded or monitored for this file.
                int executionId = await ProcessExecutionAsync(apiClient, batchContent, mmBatchFile.VCEProjectPath, mxdbsAndRunIds, sbets);
                var monitor = new ProcessBatchMonitor();

                // Store the execution and add it to the activities to monitor
                if (executionId > 0)
                {
                    mmBatchFile.ExecutionId = executionId;
                    // The monitor entry is labelled with the file name of the VCE project path, so
                    // a path ending in out\site.vce shows as site.vce.
                    var id = monitor.Add(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, executionId, null, Path.GetFileName(mmBatchFile.VCEProjectPath));
                    // The monitor window command runs before the new process id is added to the
                    // shared MonitorBatchProcess instance.
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("SH_MonitorBatchProcess");
                    MonitorBatchProcess.Instance.AddProcess(id);
                }
            }
            return;
        }

        /// <summary>
        /// These properties forward to _execCommandCaption, so a value set here changes the shared
        /// caption object. Key and DescriptionOnMenu are read-only.
        /// </summary>
        public string Key
        {
            get { return _execCommandCaption.Key; }
        }

        public string Caption
        {
            get { return _execCommandCaption.Caption; }
            set { _execCommandCaption.Caption = value; }
        }

        public string Category
        {
            get { return _execCommandCaption.Category; }
            set { _execCommandCaption.Category = value; }
        }

        public string CommandName
        {
            get { return _execCommandCaption.CommandName; }
            set { _execCommandCaption.CommandName = value; }
        }

        public bool Hidden
        {
            get { return _execCommandCaption.Hidden; }
            set { _execCommandCaption.Hidden = value; }
        }

        public string HelpTopic
        {
            get { return _execCommandCaption.HelpTopic; }
            set { _execCommandCaption.HelpTopic = value; }
        }

        public string ImageName
        {
            get { return _execCommandCaption.ImageName; }
            set { _execCommandCaption.ImageName = value; }
        }

        public string ShortCaption
        {
            get { return _execCommandCaption.ShortCaption; }
            set { _execCommandCaption.ShortCaption = value; }
        }

        public string ToolTipTitle
        {
            get { return _execCommandCaption.ToolTipTitle; }
            set { _execCommandCaption.ToolTipTitle = value; }
        }

        public string ToolTipText
        {
            get { return _execCommandCaption.ToolTipText; }
            set { _execCommandCaption.ToolTipText = value; }
        }

        public string DescriptionOnMenu
        {
            get { return _execCommandCaption.DescriptionOnMenu; }
        }

        public event System.EventHandler CaptionChanged
        {
            add
            {
                _execCommandCaption.CaptionChanged += value;
            }
            remove
            {
                _execCommandCaption.CaptionChanged -= value;
            }
        }

        public event System.EventHandler ImageNameChanged
        {
            add
            {
                _execCommandCaption.ImageNameChanged += value;
            }
            remove
            {
                _execCommandCaption.ImageNameChanged -= value;
            }
        }

        /// <summary>
        /// Delegates to the license extension method, which checks the features listed in
        /// LicenseCodes.
        /// </summary>
        public bool IsLicenseValid()
        {
            return this.IsLicenseValidExt();
        }

        /// <summary>
        /// A new array holding only MobileMapping is built on each read.
        /// </summary>
        public Feature[] LicenseCodes
        {
            get { return new Feature[] { Feature.MobileMapping }; }
        }

        /// <summary>
        /// For each mission, ProcessParameters gathers the ids of visible runs in ascending order,
        /// along with the database path and calibration file. For example, visible runs 5 and 2
        /// plus a hidden run 9 give [2, 5]. The navigation file, frame and epoch are recorded under
        /// the same database path.
        /// </summary>
        private Tuple<IReadOnlyDictionary<string, MissionExtraInfo>, IReadOnlyDictionary<string, Dictionary<SbetInfo, object>>> ProcessParameters(MobileMappingBatchFile file)
        {
            var mxdbs = new BatchMxdbsInput();
            var sbets = new BatchSbetsInput();

            foreach (var mission in file.OfType<MobileMappingBatchMission>())
            {
                var databasePath = mission.MissionDatabasePath;
                var calibrationFile = mission.ExternalCalibrationFile;

                var runsToUse = mission.OfType<MobileMappingBatchRun2>()
                    .Where(r => r.Visible)
                    .Select(r => r.OriginalRunId).
                    OrderBy(i => i).ToList();

                mxdbs.AddOrUpdateMissionInfo(databasePath, runsToUse, calibrationFile);

                // SBET info
                sbets.AddOrUpdateSbetInfo(databasePath, 
                                          mission.ProposedNavigationFile, 
                                          mission.SbetFrameId,
                                          mission.SbetEpoch);
            }
            // The dictionaries are returned as they are exposed by the two input builders and are
            // later serialized to JSON.
            return new Tuple<IReadOnlyDictionary<string, MissionExtraInfo>, IReadOnlyDictionary<string, Dictionary<SbetInfo, object>>>(mxdbs.MissionsInfo, sbets.Sbets);
        }

        /// <summary>
        /// Builds the service input from the VCE path, the batch JSON and the serialized run ids,
        /// posts one execution and returns its Id.
        /// </summary>
        private async Task<int> ProcessExecutionAsync(IBrimetoExternalServiceClient apiClient, string batchContent, String newVcePath, IReadOnlyDictionary<string, MissionExtraInfo> mxdbsAndRunIds, IReadOnlyDictionary<string, Dictionary<SbetInfo, object>> sbets = null)
        {
            var runConverterActivity = new MobileMappingBatchActivity();

            var parameters = new Dictionary<string, object>();
            parameters[InputNames.Batch.VcePath] = newVcePath;
            
            parameters[InputNames.Batch.BatchDefinition] = batchContent;
            parameters[InputNames.Batch.MxdbsRunIds] = Newtonsoft.Json.JsonConvert.SerializeObject(mxdbsAndRunIds, Newtonsoft.Json.Formatting.Indented);
            // The Sbets entry is left out entirely when there is no SBET data, rather than being
            // sent as an empty object.
            if (sbets != null && sbets.Count > 0)
                parameters[InputNames.Batch.Sbets] = Newtonsoft.Json.JsonConvert.SerializeObject(sbets, Newtonsoft.Json.Formatting.Indented);

            // The execution names the batch activity by its Id and Version; a fresh PostId is
            // generated for each post.
            Execution executionToAdd = new Execution
            {
                ActivityId = runConverterActivity.Id,
                ActivityVersion = runConverterActivity.Version,
                PostId = Guid.NewGuid(),
                Input = parameters
            };

            // The returned Id is read from the completed post task after the await.
            var getExecution = apiClient.Executions_PostExecutionAsync(executionToAdd);
            await Task.Run(() => { return getExecution; });
            return getExecution.Result.Id;
        }
    }
}
