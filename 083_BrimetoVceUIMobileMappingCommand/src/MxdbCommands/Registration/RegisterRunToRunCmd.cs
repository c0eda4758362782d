/*
 * Registers one mobile mapping run against a reference run, either through a settings panel or
 * directly from command parameters. Execute opens or reshows the panel, or starts a registration
 * on the first two selected runs. StartRegistration wraps the options in a registration processor,
 * prepares and starts it as a job, and opens the task manager. When the job finishes,
 * RegistrationJobCompleted moves onto the UI thread, applies the results and can queue scan
 * reprocessing of the adjusted run, then shows the results panel. Execute reads currentProject, so
 * UpdateTool must have run with a non-null project before it.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.UI.UIManager;
using ViewHelper = Brimeto.Vce.UI.MobileMappingCommands.Utils.ViewHelper;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    [Guid("8711DFFE-60F2-49D4-B3DC-9E90B7CBADD3")]
    public class RegisterRunToRunCmd : CommandBase, ICommandIconExtension, ILicense
    {
        /// <summary>
        /// The settings and results panel. It is created only with no parameters or when results
        /// arrive, and it is recreated if it has been disposed.
        /// </summary>
        private RegisterRunToRunCmdUI registerRunToRunCmdUi;

        private UIProject currentProject;

        /// <summary>
        /// Refreshed from the global selection on every Execute. Index 0 is used as the reference
        /// run and index 1 as the adjusted run.
        /// </summary>
        private List<MobileMappingRun2> selectedRuns;

        private string name;

        /// <summary>
        /// Holds the processor of the most recently started registration. RegistrationJobCompleted
        /// compares each finished job against it to decide whether the results belong to the panel
        /// on screen.
        /// </summary>
        private RunToRefRunRegistrationProcessor registrationProcessorField;

        private RegistrationType registrationTypeField;

        public RunToRefRunRegistrationProcessor RegistrationProcessor
        {
            get
            {
                return registrationProcessorField;
            }

            internal set
            {
                registrationProcessorField = value;
            }
        }

        public RegistrationType RegistrationType
        {
            get
            {
                return registrationTypeField;
            }

            private set
            {
                registrationTypeField = value;
            }
        }

        public override string Key
        {
            get
            {
                return "";
            }
        }

        public override string Caption
        {
            get
            {
                return StrongTable.MobileMappingRegisterRunToRun_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Tools;
            }
        }

        public override ContainerControl CommandUI
        {
            get
            {
                return registerRunToRunCmdUi;
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTable.MobileMappingRegisterRunToRun_CommandName;
            }
        }

        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage(null, false);
            }
        }

        public override string HelpTopic
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Takes one of three paths. With no panel and no parameters, it creates the panel for
        /// scan-level registration. With a live panel, it shows that panel again. With exactly two
        /// parameters, it starts a registration. Any other combination, such as a disposed panel
        /// with no parameters, does nothing.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            selectedRuns = GlobalSelection.SelectedMembers(currentProject.VceCoreProject).OfType<MobileMappingRun2>().ToList();
            if (registerRunToRunCmdUi == null)
            {
                if (Parameters == null || Parameters.Length == 0)
                {
                    RegistrationType = RegistrationType.FromScanLevel;
                    registerRunToRunCmdUi = new RegisterRunToRunCmdUI(this);
                    ShowCommand();
                    return;
                }
            }

            if (registerRunToRunCmdUi != null && registerRunToRunCmdUi.IsDisposed == false)
            {
                ShowCommand();
                return;
            }

            if (Parameters != null && Parameters.Length == 2)
            {
                // The parse ignores case, so "fromscanlevel" matches
                // RegistrationType.FromScanLevel. If parsing fails, type keeps the default value
                // of the enum.
                Enum.TryParse(Parameters[0].ToString(), true, out RegistrationType type);
                // This path needs at least two runs in the selection. The second becomes the
                // adjusted run and the first the reference run.
                MobileMappingRun2 adjustedRun = selectedRuns[1];
                MobileMappingRun2 referenceRun = selectedRuns[0];
                RegistrationType = type;
                name = (Parameters[1] as string);
                // Direct starts never reprocess scans and never open the cutting plane view.
                StartRegistration(adjustedRun, referenceRun, name, RegistrationType, false, false);
            }
        }

        /// <summary>
        /// Disables the tool when there is no project or no run is selected. The TMX check looks
        /// only at the first two selected runs, and it fails if any of their scans has an empty
        /// relative TMX path. The mission check counts distinct containing missions across every
        /// selected run.
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            bool prevIsEnable = Tool.SharedProps.Enabled;
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }

            // Execute reads the project cached here.
            currentProject = CurrentProject;
            IEnumerable<MobileMappingRun2> items = GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject).OfType<MobileMappingRun2>();
            if (items.Any() == false)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }

            // This local shadows the field of the same name and leaves the field unchanged.
            IEnumerable<MobileMappingRun2> selectedRuns = items.Take(2);
            if (selectedRuns.Any(run => run.OfType<MobileMappingScan>().Any(i => string.IsNullOrEmpty(i.RelativeTmxPath))))
            {
                if (prevIsEnable)
                {
                    Tool.SharedProps.Enabled = false;
                }

                return;
            }

            int items5 = items.Select(i => i.ContainingMission).Distinct().Count();
            if (items5 > 1 && prevIsEnable)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }

            if (prevIsEnable == false)
            {
                Tool.SharedProps.Enabled = true;
            }
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                Feature[] features = new Feature[1];
                features[0] = Feature.MobileMapping;
                return features;
            }
        }

        public RegisterRunToRunCmd()
        {
            IsExclusive = true;
        }

        public bool StartRegistration(MobileMappingRun2 adjustedRun, MobileMappingRun2 referenceRun, string name, RegistrationType type, bool updateScans, bool showCuttingPlaneView)
        {
            RunToRefRunRegistrationOptions options = new RunToRefRunRegistrationOptions
            {
                AdjustedRun = adjustedRun,
                ReferenceRun = referenceRun,
                RegistrationName = name,
                UpdateScans = updateScans,
                ShowCuttingPlaneView = showCuttingPlaneView
            };
            return StartRegistration(options);
        }

        /// <summary>
        /// RegistrationProcessor is replaced before the job is prepared. If preparation fails, the
        /// property still points at the new, unstarted processor, and the method returns false
        /// after showing the error.
        /// </summary>
        public bool StartRegistration(RunToRefRunRegistrationOptions options)
        {
            RunToRefRunRegistrationProcessor registrationProcessor = new RunToRefRunRegistrationProcessor(options);
            registrationProcessor.JobCompleted = RegistrationJobCompleted;
            registrationProcessor.DisplayError = DisplayError;
            RegistrationProcessor = registrationProcessor;
            // The adapter takes options.Project, which the six-argument overload does not set
            // itself.
            MobileMappingJobAdapter jobAdapter = new MobileMappingJobAdapter(RegistrationProcessor, options.Project);
            string errorMessage;
            if (jobAdapter.PrepareJob(out errorMessage) == false)
            {
                VceMessageBox.ShowError(errorMessage);
                return false;
            }

            jobAdapter.StartJob();
            // Opens the task manager by its full command name, so the running job becomes visible.
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Brimeto.Vce.UI.MobileMapping.MxdbCommands.Tasks.TaskManagerCmd");
            return true;
        }

        /// <summary>
        /// Reprocesses only the adjusted run against its mission's active trajectory version, with
        /// TMX processing and colorization both switched off. The cutting plane action travels as
        /// the custom payload, and ScanProcessingJobCompleted reads it back.
        /// </summary>
        private void StartRunToRefRunProcessing(RunToRefRunRegistrationProcessor registeringProcessor)
        {
            RunToRefRunRegistrationOptions options = registeringProcessor.Options;
            ScanProcessorOptions scanProcessorOptions = new ScanProcessorOptions();
            scanProcessorOptions.TrajectoryVersion = options.AdjustedRun.ContainingMission.ActiveTrajectoryVersion;
            scanProcessorOptions.Project = options.Project;
            scanProcessorOptions.Runs = new MobileMappingRun2[]
            {
                options.AdjustedRun
            };
            scanProcessorOptions.TmxProcessing.ProcessTmx = false;
            scanProcessorOptions.ColorizationOptions.Colorize = false;
            if (options.ShowCuttingPlaneView)
            {
                scanProcessorOptions.CustomPayload = new Action<MobileMappingRun2>(ShowCuttingPlaneView);
            }

            // The context is captured at call time. This method is reached from
            // RegistrationJobCompleted after that method has moved onto the UI thread, so actions
            // posted through this context run on the UI thread.
            SynchronizationContext synchronizationContext = SynchronizationContext.Current;
            ScanProcessor scanProcessor = new ScanProcessor(scanProcessorOptions);
            scanProcessor.DisplayError = ScanGenerationCallbacks.ProcessingError;
            scanProcessor.JobCompleted = ScanProcessingJobCompleted;
            scanProcessor.JobCanceled = ScanGenerationCallbacks.ProcessingCancel;
            scanProcessor.NotifyJobFinished = ScanGenerationCallbacks.ScanGenerationJobFinished;
            // Send is synchronous, so the processor's calling thread blocks until the UI action
            // has finished.
            scanProcessor.UiThreadAction = executeInUiThreadAction => synchronizationContext.Send(state => executeInUiThreadAction(), null);
            MobileMappingJobAdapter jobAdapter = new MobileMappingJobAdapter(scanProcessor, scanProcessor.Options.Project);
            string errorMessage = null;
            // A failed enqueue only shows the error. BeforeDataProcessing is still raised below.
            if (jobAdapter.EnqueueJob(ref errorMessage) == false)
            {
                VceMessageBox.ShowError(errorMessage);
            }

            UIEvents.RaiseBeforeDataProcessing(scanProcessor, new UIEventArgs());
        }

        private void ShowCuttingPlaneView(MobileMappingRun2 run)
        {
            ViewHelper.ShowCuttingPlaneView(run.ActiveTrajectoryVersion, Caption, string.Empty, true);
        }

        private void DisplayError(IMobileMappingJob job, string errorMessage)
        {
            VceMessageBox.ShowError(errorMessage);
        }

        /// <summary>
        /// Re-enters itself through Form.Invoke when called off the UI thread, so the rest of the
        /// method always runs on the UI thread. Jobs that are not registration processors are
        /// ignored.
        /// </summary>
        internal void RegistrationJobCompleted(IMobileMappingJob job)
        {
            if (BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
            {
                BrimetoOffice.TheOffice.MainWindow.Form.Invoke(new Action(() => RegistrationJobCompleted(job)));
                return;
            }

            RunToRefRunRegistrationProcessor registrationProcessor = job as RunToRefRunRegistrationProcessor;
            if (registrationProcessor == null)
            {
                return;
            }

            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Brimeto.Vce.UI.MobileMapping.Analysis.ExploreInReportsCmd");
            // Results are applied before the user is asked anything. Choosing No below then calls
            // DiscardResults on results that have already been applied.
            registrationProcessor.ApplyResults();
            // Scan reprocessing starts only when the options asked for it and the job finished
            // with status Completed.
            if (registrationProcessor.Options.UpdateScans && registrationProcessor.Status == MobileMappingJobStatus.Completed)
            {
                StartRunToRefRunProcessing(registrationProcessor);
            }

            // The user is asked first when the finished job is not the latest one started, or when
            // no panel is visible to receive it.
            if (job != RegistrationProcessor || registerRunToRunCmdUi == null || registerRunToRunCmdUi.Visible == false)
            {
                string question = string.Format(StrongTable.RegisterRun2Run_AnotherJobHasFinished, registrationProcessor.Options.RegistrationName);
                if (VceMessageBox.ShowQuestionYesNo((IWin32Window)BrimetoOffice.TheOffice.MainWindow, question, StrongTable.MobileMapping_JobFinished) == DialogResult.No)
                {
                    registrationProcessor.DiscardResults();
                    return;
                }
            }

            // A missing or disposed panel is rebuilt, so results can still be shown after the user
            // has closed it.
            if (registerRunToRunCmdUi == null || registerRunToRunCmdUi.IsDisposed)
            {
                registerRunToRunCmdUi = new RegisterRunToRunCmdUI(this);
            }

            registerRunToRunCmdUi.ShowResults(registrationProcessor);
            ShowCommand();
        }

        /// <summary>
        /// Runs the shared completion callback only for jobs with status Completed. It then invokes
        /// the cutting plane payload, if one was set, on the UI thread.
        /// </summary>
        private void ScanProcessingJobCompleted(IMobileMappingJob job)
        {
            if (job.Status != MobileMappingJobStatus.Completed)
            {
                return;
            }

            ScanGenerationCallbacks.ProcessingComplete(job);
            ScanProcessor scanProcessor = job as ScanProcessor;
            if (scanProcessor == null)
            {
                return;
            }

            object customData = scanProcessor.Options.CustomPayload;
            Action<MobileMappingRun2> action = customData as Action<MobileMappingRun2>;
            if (action == null)
            {
                return;
            }

            if (BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
            {
                // Runs holds only the adjusted run, so First() returns that run.
                BrimetoOffice.TheOffice.MainWindow.Form.Invoke(new Action(() => action(scanProcessor.Options.Runs.First())));
                return;
            }

            action(scanProcessor.Options.Runs.First());
        }
    }
}
