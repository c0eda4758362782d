/*
 * Drives a registration command for mobile mapping data. The toolbar entry is enabled only when
 * the selection is a run or a trajectory version. Execute rereads that selection, validates it,
 * asks the user to confirm a partially valid result, then builds the command UI on first use and
 * shows it. CreateInput turns the selected member into a RegistrationInput: it picks Manual or
 * Refine mode, and for a system trajectory it finds the trajectory to project onto by walking back
 * through the registrations that produced it. RegistrationJobCompleted receives a finished job,
 * moves itself onto the UI thread, and either discards the results or loads them into the UI,
 * recreating the UI if it was disposed.
 */
using System;
using System.Windows.Forms;
using Brimeto.Sdk;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    [Brimeto.Vce.UI.UIManager.Command]
    [System.Runtime.InteropServices.Guid("F9694A95-3975-4D70-AED4-5E6EA9687899")]
    public partial class RegisterScansCmd : CommandBase, ICommandIconExtension, ILicense
    {
        /// <summary>
        /// Set at the start of each Execute from the current selection, before validation runs.
        /// </summary>
        public IMobileMappingMissionMember SelectedMissionMember { get; private set; }

        internal RegistrationInput CurRegistrationInput { get; private set; }

        /// <summary>
        /// Any member other than a run or trajectory version skips the switch and yields null
        /// trajectories, Manual mode and no registration.
        /// </summary>
        private RegistrationInput CreateInput(IMobileMappingMissionMember selectedItem)
        {
            RegistrationMode mode = RegistrationMode.Manual;

            TrajectoryVersion inputTrajectory = null;
            TrajectoryVersion projectedTrajectory = null;
            Brimeto.Vce.Data.MobileMapping.Traceability.Registration foundReg = null;
            var isCurrent = false;

            // A run stands for its active trajectory version, and isCurrent records that the run
            // itself was chosen rather than a specific version.
            var run = selectedItem as MobileMappingRun2;
            if (run == null)
            {
                inputTrajectory = selectedItem as TrajectoryVersion;
            }
            else
            {
                inputTrajectory = run.ActiveTrajectoryVersion;
                isCurrent = true;
            }
            if (inputTrajectory != null)
            {
                switch (inputTrajectory.Origin)
                {
                    case TrajectoryOrigin.User:
                        // When the run was chosen, the projection target is the mission's active
                        // version; a user version chosen directly projects onto itself.
                        projectedTrajectory = isCurrent
                            ? inputTrajectory.ContainingMission.ActiveTrajectoryVersion
                            : inputTrajectory;
                        mode = RegistrationMode.Manual;
                        break;

                    case TrajectoryOrigin.System:
                        var registration = inputTrajectory.CreatedByRegistration;
                        switch (registration.RegistrationType)
                        {
                            case RegistrationType.FromControl:
                            case RegistrationType.FromImages:
                                var trajectoryRun = inputTrajectory.Run;
                                var curTrajectory = inputTrajectory;
                                var isCompleted = false;
                                // Walks back the chain of input trajectories and stops at the
                                // first one that is user-made or came from a FromControl or Manual
                                // registration, leaving it in projectedTrajectory. Example: a
                                // FromImages result built on another FromImages result, which was
                                // built on a user trajectory, takes three passes and ends on the
                                // user trajectory.
                                while (!isCompleted)
                                {
                                    projectedTrajectory = curTrajectory;
                                    isCompleted = (curTrajectory != null && curTrajectory.Origin == TrajectoryOrigin.User)
                                                  || curTrajectory.CreatedByRegistration.RegistrationType == RegistrationType.FromControl
                                                  || curTrajectory.CreatedByRegistration.RegistrationType == RegistrationType.Manual;
                                    curTrajectory = curTrajectory.CreatedByRegistration?.InputTrajectory;
                                }
                                // The registration that made the selected trajectory goes into the
                                // input with Refine mode. The input trajectory is replaced by
                                // whatever the run's FindEquivalentTrajectory returns for the
                                // projection target found above.
                                foundReg = (inputTrajectory.CreatedByRegistration as Brimeto.Vce.Data.MobileMapping.Traceability.Registration);
                                inputTrajectory = trajectoryRun.FindEquivalentTrajectory(projectedTrajectory);
                                mode = RegistrationMode.Refine;
                                break;

                            case RegistrationType.Manual:
                            case RegistrationType.CreateScanned:
                                projectedTrajectory = inputTrajectory;
                                mode = RegistrationMode.Manual;
                                break;

                            // Registration types other than the four listed here, and origins
                            // other than User or System, are rejected with an exception.
                            default:
                                throw new Exception("Invalid trajectory");
                        }
                        break;

                    default:
                        throw new Exception("Invalid trajectory");
                }
            }

            return new RegistrationInput(inputTrajectory, projectedTrajectory, mode, foundReg, RegistrationScope.Run);
        }

        /// <summary>
        /// May be called from a worker thread. It re-enters itself through Invoke on the command UI
        /// and returns, so the remaining steps run on the thread that owns the control.
        /// </summary>
        internal void RegistrationJobCompleted(IMobileMappingJob job)
        {
            if (commandUI.InvokeRequired)
            {
                commandUI.Invoke(new Action(() => RegistrationJobCompleted(job)));
                return;
            }

            // Jobs that are not a RegistrationProcessor are ignored.
            if (job is RegistrationProcessor jobCompleted)
            {
                if (commandUI == null || commandUI.IsDisposed) //did the UI get shut down?
                {
                    commandUI = new RegisterScansCmdUI(this);
                }
                // A job other than the one the UI is tracking, or any job while the UI is hidden,
                // needs the user's consent first. Answering No discards its results and loads
                // nothing.
                if ((job != commandUI.CurrentJob) || (!commandUI.Visible))
                {
                    if (VceMessageBox.ShowQuestionYesNo(BrimetoOffice.TheOffice.MainWindow, string.Format(StrongTable.RegisterScans_AnotherJobHasFinished, job.JobName), StrongTable.MobileMapping_JobFinished) == DialogResult.No)
                    {
                        jobCompleted.DiscardResults();
                        return;
                    }
                }
                // The command is executed by its key, then the finished results are loaded into
                // the UI before it is shown.
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(RegisterScansCmdUI.Key);
                commandUI.LoadFinishedJobResults(jobCompleted);
                ShowCommand();
            }
        }

        public RegisterScansCmd()
        {
            IsExclusive = true;
        }

        private RegisterScansCmdUI commandUI; // the UI manager for this command

        public override System.Windows.Forms.ContainerControl CommandUI
        {
            get { return commandUI; }
        }

        /// <summary>
        /// The getter ignores the stored value, so the command reports itself as not hidden even
        /// after Hidden is set to true.
        /// </summary>
        public override bool Hidden
        {
            get
            {
                return false;
            }
            set
            {
                base.Hidden = value;
            }
        }

        public override string Caption
        {
            get
            {
                // Caption and CommandName are resource lookups built from Key plus a suffix, for
                // example MX_RegisterRuns_Caption and MX_RegisterRuns_Name.
                return AssemblyContext.GetResourceString(this.Key + "_Caption", true);
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Tools;
            }
        }

        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + "_Name", true);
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
                return "WKCmds/RegisterScans.html";
            }
        }

        public override string Key
        {
            get
            {
                return "MX_RegisterRuns";
            }
        }

        /// <summary>
        /// Parameters is not read; the selection comes from the UI helper instead.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            SelectedMissionMember = RegisterScansCmdUI.GetSelectedMissionMember();

            ValidationResult valid = ValidateInput(out string validationMessage);
            // NotValid shows the message and stops. PartiallyValid asks a Yes/No question and
            // stops unless the answer is Yes. Any other value throws.
            switch (valid)
            {
                case ValidationResult.NotValid:
                    VceMessageBox.ShowError(validationMessage);
                    return;
                case ValidationResult.PartiallyValid:
                    if (VceMessageBox.Show(validationMessage, StrongTable.MobileMappingRegisterRuns_Caption, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                        return;
                    break;
                case ValidationResult.Valid:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The UI is created once and reused on later executions; RegistrationJobCompleted can
            // also replace it after it has been disposed.
            if (commandUI == null)
            {
                commandUI = new RegisterScansCmdUI(this);
            }

            ShowCommand();
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase tool, UIProject currentProject)
        {
            var selectedMissionMember = RegisterScansCmdUI.GetSelectedMissionMember();

            // Only a run or a trajectory version enables the tool, which matches the two member
            // kinds that CreateInput resolves into trajectories.
            var enabled = selectedMissionMember is MobileMappingRun2 || selectedMissionMember is TrajectoryVersion;
            Tool.SharedProps.Enabled = enabled;
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                return new Feature[] { Feature.MX_KOUNTOUR_INTEGRATION };
            }
        }
    }
}
