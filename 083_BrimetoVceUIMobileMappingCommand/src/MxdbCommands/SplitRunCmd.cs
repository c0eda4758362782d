/*
 * Provides a toolbar command that splits one mobile mapping run into two at a time stamp.
 * UpdateTool enables the tool only when exactly one run is selected, none of its scans has a point
 * cloud observer and it has no registered trajectory versions; in that case it stores the run as
 * Run. Execute repeats that check through IsCommandValidForRun, may close open run views, and then
 * shows SplitRunCmdUI, which is passed this command instance. SplitRun reads SplitTimeStamp, which
 * only has an internal setter, so it must be set before SplitRun is called.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using Brimeto.Sdk.Data;
using Brimeto.Sdk.MobileMapping;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UserInterfaces.Controls;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.ComputationEngine2.MobileMapping;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Kernel;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.CurveCorrection;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Command;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    [CommandAttribute()]
    [Guid("89B91F31-1477-44C7-BF97-BCACAC2F4CD6")]
    public class SplitRunCmd : CommandBase, Brimeto.Sdk.UI.ICommandIconExtension, ILicense
    {
        #region Private members

        /// <summary>
        /// Created anew on each successful Execute and exposed through CommandUI; it stays null
        /// until then.
        /// </summary>
        private SplitRunCmdUI m_UI = null;

        private MobileMappingRun2 m_run = null;

        /// <summary>
        /// Split point used by SplitRun; it stays null until assigned through the internal setter.
        /// </summary>
        private TimeStamp m_SplitTimeStamp = null;
        #endregion

        #region Public members

        /// <summary>
        ///  Time stamp of the split, used as output.
        /// </summary>
        public TimeStamp SplitTimeStamp
        {
            get { return m_SplitTimeStamp; }
            internal set { m_SplitTimeStamp = value; }
        }

        /// <summary>
        /// Indicates the run used in this command. Of type MobileMappingRun2
        /// </summary>
        public MobileMappingRun2 Run
        {
            get { return m_run; }
            private set
            {
                // Reassigning the same run does nothing, so repeated UpdateTool calls do not touch
                // the trajectory visibility again.
                if (value == m_run)
                    return;

                // Update
                m_run = value;
                // A newly chosen run has its active trajectory version made visible.
                m_run.ActiveTrajectoryVersion.Visible = true;
            }
        }
        #endregion

        #region Public overrides
        /// <summary>
        /// Absolute string identifier for the command
        /// </summary>
        public override string Key
        {
            get { return "CRX.Commands.MobileMapping.SplitRunCmd"; }
        }

        /// <summary>
        /// Caption name of the command
        /// </summary>
        public override string Caption
        {
            get { return StrongTable.MobileMappingSplitRun_Caption; }
        }

        /// <summary>
        /// Category of the command
        /// </summary>
        public override string Category
        {
            get { return ToolCategoryStrings.Tools; }
        }

        /// <summary>
        ///  Name of the command. Will be displayed in the corresponding input box of the command execution macro editing dialog.
        /// </summary>
        public override string CommandName
        {
            get { return StrongTable.MobileMappingSplitRun_CommandName; }
        }

        /// <summary>
        /// Help topic to the command. Should be used as parameter for ShowHelp.
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                return "mobilemapping_splitRun.htm";
            }
        }

        /// <summary>
        /// Command user interface
        /// </summary>
        public override ContainerControl CommandUI
        {
            get { return m_UI; }
        }

        /// <summary>
        /// Execution operations
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            string message;
            // Validation also refreshes Run through UpdateTool and may close open run views as a
            // side effect.
            ValidationResult result = IsCommandValidForRun(out message);
            switch (result)
            {
                case ValidationResult.Error:
                    VceMessageBox.ShowError(message);
                    break;

                case ValidationResult.Warning:
                    // A warning lets the user cancel; OK falls through to the same path as Ok.
                    if (VceMessageBox.Show(message, StrongTable.MobileMappingRegisterRuns_Caption, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        return;
                    goto case ValidationResult.Ok;

                case ValidationResult.Ok:
                    var viewsList = VceUIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<IHoopsView>();

                    // When no open Hoops view is a plan view, the horizontal views command is
                    // created by its full name and run before the split UI opens.
                    if (!viewsList.Any(i => i.IsPlanView()))
                    {
                        var cmd = (System.Windows.Input.ICommand)VceUIManager.BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("Brimeto.Vce.UI.MobileMappingCommands.CloseHorizontalViewsCmd");
                        cmd.Execute(null);
                    }

                    // A new UI is built on every run of this path and is passed this command
                    // instance.
                    m_UI = new SplitRunCmdUI(this);
                    ShowCommand();
                    break;

                default:
                    // Any ValidationResult value other than Error, Warning and Ok is rejected.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Enables or disables related command toolbar
        /// </summary>
        /// <param name="Tool"></param>
        /// <param name="CurrentProject"></param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // Enabled is written only when it actually changes, judged against this starting
            // state.
            bool wasToolPreviouslyEnabled = Tool.SharedProps.Enabled;

            if (CurrentProject == null)
            {
                //UpdateTool for comman which can work only with project.
                if (wasToolPreviouslyEnabled)
                    Tool.SharedProps.Enabled = false;
                return;
            }

            var runsSelection = GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject).OfType<MobileMappingRun2>();
            MobileMappingRun2 run = null;
            var hasPointCloudsAssigned = false;

            // Exactly one selected run is required; for example, selecting two runs skips this
            // block and disables the tool below.
            if (runsSelection.Count() == 1)
            {
                run = runsSelection.FirstOrDefault();

                // The search stops at the first scan whose serial number has a PointCloudScan
                // among its observers in the project concordance.
                foreach (var scan in run.OfType<MobileMappingScan>())
                {
                    hasPointCloudsAssigned = CurrentProject.VceCoreProject.Concordance.GetObserversOf(
                        scan.SerialNumber).OfType<PointCloudScan>().Any();
                    if (hasPointCloudsAssigned)
                        break;
                }

                if (hasPointCloudsAssigned)
                {
                    if (wasToolPreviouslyEnabled)
                        Tool.SharedProps.Enabled = false;
                    return;
                }

                // A run with any registered trajectory version also leaves the tool disabled.
                if (run.RegisteredTrajectoryVersions.Any())
                {
                    if (wasToolPreviouslyEnabled)
                        Tool.SharedProps.Enabled = false;
                    return;
                }

                if (!wasToolPreviouslyEnabled)
                    Tool.SharedProps.Enabled = true;
                // Run is assigned only on this enabled path; every disabled path leaves its
                // previous value as it was.
                Run = run;
                return;
            }

            if (wasToolPreviouslyEnabled)
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Command licenses
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // The command requires the mobile mapping license feature.
                return new Feature[1] { Feature.MobileMapping };
            }
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Splits the run into two runs at the split time stamp.
        /// </summary>
        internal void SplitRun()
        {
            Run.ActiveTrajectoryVersion.MarkerTimestamp = new TimeStamp(); // Clean up unnecessary marker TS from BETA.

            var transact = VceUIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;

            // The begin and end marks carry the command caption and bracket the split, so
            // everything SplitRun changes is grouped into a single transaction step at granularity
            // One.
            transact.AddBeginMark(CommandGranularity.One, StrongTable.MobileMappingSplitRun_Caption);

            // Static split of Run at SplitTimeStamp; SplitTimeStamp must already be set.
            MobileMappingRun2.SplitRun(Run, SplitTimeStamp);

            transact.AddEndMark(CommandGranularity.One);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Indicates valid cases in which command can be executed. If it's not possible, propmts message to the user.
        /// </summary>
        private ValidationResult IsCommandValidForRun(out string message)
        {
            message = string.Empty;
            // Refreshes the tool state and Run from the current selection before Run is read
            // below.
            this.UpdateTool(Tool, VceUIManager.BrimetoOffice.TheOffice.CurrentProject);

            if (Run.ActiveRelatedScans.Any()) // Split is not allowed when a point cloud has already been generated to avoid losing the assignments.
            {
                message = StrongTable.SplitRun_HasScans;
                return ValidationResult.Error;
            }

            var runViews = RunPanoramicViewCmd.GetOpenHoopsRunViewsList();
            // Reuses the sequence when it is already an array; otherwise it is materialised once,
            // so the emptiness check and the close loop see the same views.
            var runCloseable = runViews as IHoopsThreeDView[] ?? runViews.ToArray();
            if (!runCloseable.Any())
                return ValidationResult.Ok;

            // Open run views block the split, so the user is asked to close them; Cancel becomes
            // an Error carrying the first part of the prompt text.
            if (VceMessageBox.ShowQuestionOKCancel(VceUIManager.BrimetoOffice.TheOffice.MainWindow.Form, StrongTable.SplitRunCmd_OpenedRunViewsToClose
                + StrongTable.VceStringSeparator + StrongTable.SplitRunCmd_OpenedRunViewsToCloseRequest, StrongTable.MessageBoxTitleWarning) == DialogResult.Cancel)
            {
                message = StrongTable.SplitRunCmd_OpenedRunViewsToClose;
                return ValidationResult.Error;
            }

            foreach (var view in runCloseable)
                ((Form)view).Close();

            return ValidationResult.Ok;
        }
        #endregion    
    }
}
