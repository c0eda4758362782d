/*
 * Offers to recover scans when a project loads. The command subscribes to ProjectLoaded and runs
 * on each load. It stops quietly unless the project is set, has a mobile-mapping mission, has
 * scanning workflows enabled, and its scan database reports scans to recover. The user is asked to
 * confirm. On cancel, tools are disabled. On OK, a ScanRecoveryProcessor is built from the
 * mission's runs and launched through ScanGenerationCallbacks, with UI work and the post-save
 * refresh marshalled back to the captured SynchronizationContext.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sde;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.MobileMapping.Helpers;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.MobileMapping.Model;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    [Command]
    [Guid("98F19E80-1E47-4B70-B807-32B8CFE1828A")]
    public class ScansRecoveryCmd : CommandBase
    {
        /// <summary>
        /// Set from the loaded project's event args at the start of each Execute and read by the
        /// option and mission helpers.
        /// </summary>
        private Project project;
        private ProjectEventArgs projectEventArgs;
        private MobileMappingMission mission;

        public ScansRecoveryCmd()
        {
            // The handler stays attached for the command's lifetime, so every ProjectLoaded event
            // re-runs the recovery check.
            ModelEvents.ProjectLoaded += OnProjectLoaded;
        }

        /// <summary>
        /// The event args are stored before Execute because Execute takes the project from this
        /// field, not from its parameters.
        /// </summary>
        private void OnProjectLoaded(object sender, ProjectEventArgs e)
        {
            projectEventArgs = e;
            Execute();
        }

        public override string Key
        {
            get
            {
                return StringTable.MobileMappingScanRecoveryCommandKeyName;
            }
        }

        public override string CommandName
        {
            get { return StringTable.MobileMappingScanRecoveryCommandName; }
        }

        public override string Caption
        {
            get { return StringTable.MobileMappingScanRecoveryCommandCaption; }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Tools; }
        }

        public override string HelpTopic
        {
            get { return StringTable.MobileMappingScanRecoveryCommandHelpTopic; }
        }

        public override void Execute(params object[] parameters)
        {
            try
            {
                if (projectEventArgs.Project == null)
                {
                    return;
                }

                project = projectEventArgs.Project as Project;

                mission = GetMobileMappingMission();
                if (mission == null)
                {
                    return;
                }

                // Checked before ScanningWorkflows.Enable so that Enable is only reached for
                // projects where workflows are already enabled.
                if (!ScanningWorkflows.Enabled(project))
                {
                    return;
                }

                var scanDatabase = new Brimeto.Sdm.Database(ScanningWorkflows.Enable(project).Integration.Provide<Database>());

                bool hasScansToRecover = false;
                bool isRecover = false;
                // hasScansToRecover decides whether to prompt at all; isRecover is passed on to
                // choose whether colorization is turned on.
                scanDatabase.CheckScansToRecover(out hasScansToRecover, out isRecover);

                if (!hasScansToRecover)
                {
                    return;
                }

                string message = StrongTable.MobileMappingScanRecovery_Information;

                if (VceMessageBox.Show(message, StrongTable.MobileMappingDataRecovery_RepairDatabase, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    // Declining leaves the unrecovered scans in place and disables the tools.
                    var commandProcessor = UIManager.BrimetoOffice.TheOffice.CommandProcessor;
                    commandProcessor.ExecuteCommand("DisableTools");
                }
                else
                {
                    var options = GetScanRecoveryOptions(isRecover);

                    var scanProcessor = new ScanRecoveryProcessor(options);

                    // Captured on the thread running Execute, so both lambdas below send work back
                    // to that thread synchronously.
                    var syncContext = SynchronizationContext.Current;

                    scanProcessor.UiThreadAction = (executeInUiThreadAction) => syncContext.Send(a => executeInUiThreadAction.Invoke(), null);

                    // Set after the options are built and before the processor starts, so saving
                    // is always requested for recovery.
                    options.DoProjectSave = true;

                    // After saving, the point clouds are rebuilt and the explorer tree refreshed
                    // on the captured context.
                    scanProcessor.SaveProjectAction += () => syncContext.Send(a =>
                    {
                        ScanGenerationCallbacks.UpdatePointClouds();
                        UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("UpdateExplorerTree");
                    }, null);
                    // The default callbacks are set last, after the UI-thread and save hooks are
                    // in place.
                    ScanGenerationCallbacks.SetDefaultCallbacks(scanProcessor);
                    ScanGenerationCallbacks.StartJob(scanProcessor, options);
                }
            }
            catch (SdeException ex)
            {
                string err = ex.Message;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// This command does not change the tool's state.
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIManager.UIProject CurrentProject)
        {
            return;
        }

        /// <summary>
        /// Returns the license codes required by the command.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.MappingScanRecovery };
            }
        }

        private MobileMappingMission GetMobileMappingMission()
        {
            // Returns the container's first mission, or null when there is no container or it
            // holds no mission.
            MobileMappingContainer mmContainer = MobileMappingContainer.GetUniqueInstance(project);

            if (mmContainer == null || !mmContainer.OfType<MobileMappingMission>().Any())
            {
                return null;
            }

            MobileMappingMission mobileMappingMission = mmContainer.OfType<MobileMappingMission>().FirstOrDefault();
            return mobileMappingMission;
        }

        private ScanRecoveryOptions GetScanRecoveryOptions(bool isRecover)
        {
            // TrajectoryVersion comes from the first run's containing mission; First() throws
            // InvalidOperationException when the mission has no runs. Preview calibrations are
            // always used.
            var options = new ScanRecoveryOptions()
            {
                Project = project,
                Runs = mission.Runs,
                TrajectoryVersion = mission.Runs.First().ContainingMission.ActiveTrajectoryVersion,
                UsePreviewCalibrations = true
            };

            // Colorization is turned on only when the database reported isRecover, using the
            // device-based color method.
            if (isRecover)
            {
                options.ColorizationOptions.Colorize = true;
                options.ColorizationOptions.LadybugColorProcessing = GetSuggestedLadybugColorProcessingMethod();
            }
            return options;
        }

        /// <summary>
        /// Returns the appropriate option to deal with Ladybug images at half-res.
        /// Since computing images resolution requires opening an image, we simply look at the device type.
        /// </summary>
        private LBColorProcessing GetSuggestedLadybugColorProcessingMethod()
        {
            // The mission is fetched again from the container rather than taken from the field.
            // Devices for which UseHalfResolution is true get HalfColorResolution; all others get
            // CheckNecessary.
            return ScanProcessorOptionsHelper.UseHalfResolution(MobileMappingContainer.GetUniqueInstance(project).OfType<MobileMappingMission>().FirstOrDefault().DeviceType)
                ? LBColorProcessing.HalfColorResolution
                : LBColorProcessing.CheckNecessary;
        }
    }
}
