/*
 * Defines a hidden, exclusive command that shows a camera calibration panel. Execute creates the
 * panel once and shows it. When a job finishes, CalibrationJobCompleted moves to the UI thread and
 * acts only on CameraCalibrationProcessor jobs. It rebuilds the panel if it was disposed, can ask
 * the user before loading the results, then either discards them or loads them into the panel and
 * shows the command. The toolbar tool is enabled only while a project is open.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    [CommandAttribute, Guid("8E46E476-EFC2-432D-9B5E-760636652488")]
    public class CalibrateCamerasCmd : CommandBase, ICommandIconExtension
    {
        public CalibrateCamerasCmd()
        {
            IsExclusive = true;
        }

        public override ContainerControl CommandUI => this.commandUI;

        public override bool Hidden => true;

        public override string Caption => AssemblyContext.GetResourceString(this.Key + ".Caption", true);

        public override string Category => ToolCategoryStrings.Hidden;

        public override string CommandName => AssemblyContext.GetResourceString(this.Key + ".CommandName");

        public override string Key => "CalibrateCamerasCmd";

        public override IRasterBitmap ImageSmall => null;

        /// <summary>
        /// Returns the first selected member of the current core project that is a
        /// MobileMappingMission, or null when none is.
        /// </summary>
        private MobileMappingMission GetMobileMappingMission()
        {
            return (from o in GlobalSelection.SelectedMembers(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject)
                    where o is MobileMappingMission
                    select (MobileMappingMission)o).FirstOrDefault();
        }

        internal void CalibrationJobCompleted(IMobileMappingJob job)
        {
            // Completion can be reported off the UI thread, so the call re-enters itself through
            // Invoke on the panel's thread and returns; everything below runs on the UI thread.
            if (this.commandUI.InvokeRequired)
            {
                this.commandUI.Invoke(new Action(delegate ()
                {
                    this.CalibrationJobCompleted(job);
                }));
                return;
            }

            // Jobs of any other type fall through with no effect.
            CameraCalibrationProcessor cameraCalibrationProcessor = job as CameraCalibrationProcessor;
            if (cameraCalibrationProcessor != null)
            {
                // The panel may have been closed and disposed since the job started; a fresh one
                // lets the results still be shown.
                if (this.commandUI == null || this.commandUI.IsDisposed)
                {
                    this.commandUI = new CalibrateCamerasCmdUI(this);
                }
                // The user is asked only when the finished job is not the panel's current one, or
                // the panel is hidden; answering No discards the results and shows nothing.
                if (job != this.commandUI.CurrentJob || !this.commandUI.Visible)
                {
                    if (VceMessageBox.ShowQuestionYesNo(UIManager.BrimetoOffice.TheOffice.MainWindow, string.Format(StrongTable.CalibrateCameras_AnotherJobHasFinished, job.JobName), StrongTable.MobileMapping_JobFinished) == DialogResult.No)
                    {
                        cameraCalibrationProcessor.DiscardResults();
                        return;
                    }
                }
                this.commandUI.LoadFinishedJobResults(cameraCalibrationProcessor);
                base.ShowCommand();
            }
        }

        public override void Execute(params object[] Parameters)
        {
            // The panel is created on first run and reused afterwards.
            if (this.commandUI == null)
            {
                this.commandUI = new CalibrateCamerasCmdUI(this);
            }
            base.ShowCommand();
        }

        public override void UpdateTool(ToolBase tool, UIProject currentProject)
        {
            this.Tool.SharedProps.Enabled = (currentProject != null);
        }

        private CalibrateCamerasCmdUI commandUI;
    }
}
