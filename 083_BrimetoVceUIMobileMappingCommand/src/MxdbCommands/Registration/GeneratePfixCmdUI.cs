/*
 * Shows a panel where the user picks georeferenced control points for the selected mission and
 * starts a position-fixes job from them. On load it labels the mission and adds a Target column to
 * the grid. When RegistrationHelper.MakeRetiredPointCloudsInvisible returns true, it also runs a
 * clear command. The grid's validation event turns the Ok button on or off. Ok builds the control
 * point list inside a transaction, wraps it in a PositionFixesProcessor, then prepares and starts
 * it through MobileMappingJobAdapter and keeps it as CurrentJob. LoadFinishedJob shows an earlier
 * job's points read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.Cmsl.Strings.CmmnStrings;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Constants;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public class GeneratePfixCmdUI : CommandUI
    {
        private BindingSource m_bindingSource;
        private TableLayoutPanel m_tableLayoutPanel;
        private Panel m_labelPanel;
        private Label m_selectedMissionLabel;
        private Panel m_gridPanel;
        private GeoReferencedControlPoints m_grid;
        private IContainer components;

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeneratePfixCmdUI));
            m_bindingSource = new BindingSource(components);
            m_tableLayoutPanel = new TableLayoutPanel();
            m_labelPanel = new Panel();
            m_selectedMissionLabel = new Label();
            m_gridPanel = new Panel();
            m_grid = new GeoReferencedControlPoints();
            ButtonPanel.SuspendLayout();
            ((ISupportInitialize)m_bindingSource).BeginInit();
            m_tableLayoutPanel.SuspendLayout();
            m_labelPanel.SuspendLayout();
            m_gridPanel.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += new EventHandler(CancelClick);
            // 
            // Ok
            // 
            resources.ApplyResources(Ok, "Ok");
            Ok.TabStop = false;
            Ok.Click += new EventHandler(OkClick);
            // 
            // m_tableLayoutPanel
            // 
            resources.ApplyResources(m_tableLayoutPanel, "m_tableLayoutPanel");
            m_tableLayoutPanel.Controls.Add(m_labelPanel, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_gridPanel, 0, 1);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            // 
            // m_labelPanel
            // 
            m_labelPanel.Controls.Add(m_selectedMissionLabel);
            resources.ApplyResources(m_labelPanel, "m_labelPanel");
            m_labelPanel.Name = "m_labelPanel";
            // 
            // m_selectedMissionLabel
            // 
            resources.ApplyResources(m_selectedMissionLabel, "m_selectedMissionLabel");
            m_selectedMissionLabel.Name = "m_selectedMissionLabel";
            // 
            // m_gridPanel
            // 
            m_gridPanel.Controls.Add(m_grid);
            resources.ApplyResources(m_gridPanel, "m_gridPanel");
            m_gridPanel.Name = "m_gridPanel";
            // 
            // m_grid
            // 
            resources.ApplyResources(m_grid, "m_grid");
            m_grid.Name = "m_grid";
            m_grid.TargetsValidated += new EventHandler<TargetsValidatedEventArgs>(OnTargetsValidated);
            // 
            // GeneratePfixCmdUI
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(m_tableLayoutPanel);
            Name = "GeneratePfixCmdUI";
            Load += new EventHandler(GeneratePfixCmdUI_Load);
            Controls.SetChildIndex(ButtonPanel, 0);
            Controls.SetChildIndex(m_tableLayoutPanel, 0);
            ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)m_bindingSource).EndInit();
            m_tableLayoutPanel.ResumeLayout(false);
            m_labelPanel.ResumeLayout(false);
            m_labelPanel.PerformLayout();
            m_gridPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        internal PositionFixesProcessor CurrentJob { get; private set; }

        private string ExportPfixFileName
        {
            // The mission name plus ".pfix", so a mission named Run1 gives "Run1.pfix". The grid
            // uses it as the target-name prefix and again when it generates the control point
            // list.
            get { return ((GeneratePfixCmd)Command).SelectedMission.Name + ".pfix"; }
        }

        internal void LoadFinishedJob(PositionFixesProcessor job)
        {
            // The grid is disabled so a finished job's control points can be viewed but not
            // edited.
            m_grid.Enabled = false;
            m_grid.Populate(job.Options.ControlPoints);
        }

        public GeneratePfixCmdUI()
            : this(null) { }

        public GeneratePfixCmdUI(ICommand cmd)
            : base(cmd)
        {
            InitializeComponent();
        }

        private void GeneratePfixCmdUI_Load(object sender, EventArgs e)
        {
            var mission = ((GeneratePfixCmd)Command).SelectedMission;
            // The grid calls this delegate to get the prefix for target point names.
            m_grid.TargetPointNamePrefix = OnGetTargetName;

            AddGridColumns();
            m_selectedMissionLabel.Text = StrongTable.GeneratePfix_SelectedMission + ": " + mission.Name;
            m_grid.SetRelatedEntity(mission);

            // When the helper returns true, validation is switched off and VCE_UC_Clear is run
            // with the command forced exclusive.
            if (RegistrationHelper.MakeRetiredPointCloudsInvisible(mission))
            {
                AutoValidate = AutoValidate.Disable;
                CausesValidation = false;

                // The earlier exclusivity is saved so it can be put back once the clear command
                // has run.
                bool bIsExlusive = Command.IsExclusive;
 
                if (!bIsExlusive)
                    Command.IsExclusive = true;

                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("VCE_UC_Clear", true);
                if (bIsExlusive)
                    Command.IsExclusive = true;
                else
                    Command.IsExclusive = false;
            }
        }

        private string OnGetTargetName()
        {
            return ExportPfixFileName;
        }

        private void AddGridColumns()
        {
            m_grid.AddGridTextColumn(StrongTable.GeoReferencedControlPoints_Target, 
                StrongTable.GeoReferencedControlPoints_Target, 
                "Target", 
                DataGridViewAutoSizeColumnMode.Fill);

            m_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.None);
        }

        private void GenerateJobReport()
        {
            // If another job is running, its message is shown and nothing is changed, so no
            // transaction is opened.
            var onGoingJob = MobileMappingJobAdapter.IsJobBusy(out String busyMessage);
            if (onGoingJob)
            {
                VceMessageBox.ShowError(busyMessage);
                return;
            }
            var mission = ((GeneratePfixCmd)Command).SelectedMission;
            var project = mission.GetHostProject();

            // The begin and end marks group the control point generation into one step named after
            // the command. The list is committed inside the using block.
            project.TransactionManager.AddBeginMark(CommandGranularity.Normal, Command.CommandName);
            List<RegistrationPointPair> controlPoints;
            using (var wrapper = new TransactMethodCall(project.TransactionCollector))
            {
                controlPoints = m_grid.GenerateControlPointList(ExportPfixFileName);

                wrapper.Commit();
            }
            project.TransactionManager.AddEndMark(CommandGranularity.Normal);

            var job = new PositionFixesProcessor(new PositionFixesOptions()
            {
                ControlPoints = controlPoints,
                Mission = mission,
                FilePath = GeneratePfixCmd.BuildTempPfixFilePath()
            })
            {
                DisplayError = OnDisplayError,
                JobCompleted = ((GeneratePfixCmd)Command).PfixGenerationCompleted
            };
            
            string error;
            var mobileMappingJobAdapter = new MobileMappingJobAdapter(job as IMobileMappingJob, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

            // If preparation fails, the error is shown, the grid stays enabled and CurrentJob
            // keeps its old value.
            if (!mobileMappingJobAdapter.PrepareJob(out error))
            {
                VceMessageBox.ShowError(error);
                return;
            }

            // The grid is locked and the job recorded only after preparation succeeds, just before
            // the job starts.
            m_grid.Enabled = false;
            CurrentJob = job;

            mobileMappingJobAdapter.StartJob();
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("MM_GeoReferenceLocalCmd");
        }

        private void OnDisplayError(IMobileMappingJob job, string errorMessage)
        {
            // The job may report errors from another thread, so the message box is marshalled onto
            // the UI thread with Invoke.
            if (InvokeRequired)
                Invoke(new Action(() => VceMessageBox.ShowError(errorMessage)));
            else
                VceMessageBox.ShowError(errorMessage);
        }

        private void CancelClick(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void OkClick(object sender, EventArgs e)
        {
            GenerateJobReport();
        }

        private void OnTargetsValidated(object sender, TargetsValidatedEventArgs e)
        {
            // Ok is enabled only while the grid reports that every target is valid.
            Ok.Enabled = e.AllTargetsValid;
        }

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns at once.
            if (IsDisposed)
                return;

            if (disposing) 
            {
                if (!m_grid.IsDisposed)
                {
                    // The grid is cleaned up only on explicit disposal, and only if it is not
                    // already disposed.
                    m_grid.Cleanup(true);
                }
            }
            base.Dispose(disposing);
        }
    }
}
