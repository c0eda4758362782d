/*
 * Drives a dialog that calibrates a mobile mapping camera against the current run view and applies
 * the result. Selection events pick a run, which fills the camera list with the front cameras of
 * that run's mission. Ok builds CameraCalibrationOptions and a CameraCalibrationProcessor and
 * starts them as a job, after which the command hands finished results back through
 * LoadFinishedJobResults. The button that applies the result writes the processor's matrix into
 * the camera. While a job is in progress, the handler for global selection edits is detached so
 * that m_run and the list stay fixed, and it is attached again once the job ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;
using Brimeto.Sdk.UI;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data.MobileMapping.Visualization;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public class CalibrateCamerasCmdUI : CommandUI
    {
        private Button m_CancelButton;
        private UltraTabbedMdiManager m_UltraTabbedMdiManager;
        private GroupBox m_pImagingOrientationGroupBox;
        private TextBox m_pImagingYawTextBox;
        private Label m_pImagingYawLabel;
        private TextBox m_pImagingRollTextBox;
        private Label m_pImagingRollLabel;
        private TextBox m_pImagingPitchTextBox;
        private Label m_pImagingPitchLabel;
        private GroupBox m_pRefinementOrientationGroupBox;
        private TextBox m_pRefinementYawTextBox;
        private Label m_pRefinementYawLabel;
        private TextBox m_pRefinementRollTextBox;
        private Label m_pRefinementRollLabel;
        private TextBox m_pRefinementPitchTextBox;
        private Label m_pRefinementPitchLabel;
        private ComboBox m_pGraphicsCardsComboBox;
        private UltraLabel m_pLabel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Mission whose front cameras fill the list; SelectionChanged compares against it to avoid
        /// rebuilding the list.
        /// </summary>
        private MobileMappingMission  m_mission;
        private MobileMappingRun2 m_run;
        private CameraCalibrationOptions m_options;
        private CameraCalibrationProcessor m_processor;
        /// <summary>
        /// Camera for which the view was last reset, so that reselecting the same device does not
        /// close the run views again.
        /// </summary>
        private MobileMappingCaptureDevice m_currentCmaera;

        /// <summary>
        /// Designer layout. Ok runs Ok_Click, Cancel closes the command, and m_CancelButton runs
        /// btnAccept_Click to apply a result. The camera combo reacts to SelectionIndexChanged
        /// through OnCameraSelectionChange, and all six angle boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrateCamerasCmdUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_UltraTabbedMdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.m_pImagingOrientationGroupBox = new System.Windows.Forms.GroupBox();
            this.m_pImagingYawTextBox = new System.Windows.Forms.TextBox();
            this.m_pImagingYawLabel = new System.Windows.Forms.Label();
            this.m_pImagingRollTextBox = new System.Windows.Forms.TextBox();
            this.m_pImagingRollLabel = new System.Windows.Forms.Label();
            this.m_pImagingPitchTextBox = new System.Windows.Forms.TextBox();
            this.m_pImagingPitchLabel = new System.Windows.Forms.Label();
            this.m_pRefinementOrientationGroupBox = new System.Windows.Forms.GroupBox();
            this.m_pRefinementYawTextBox = new System.Windows.Forms.TextBox();
            this.m_pRefinementYawLabel = new System.Windows.Forms.Label();
            this.m_pRefinementRollTextBox = new System.Windows.Forms.TextBox();
            this.m_pRefinementRollLabel = new System.Windows.Forms.Label();
            this.m_pRefinementPitchTextBox = new System.Windows.Forms.TextBox();
            this.m_pRefinementPitchLabel = new System.Windows.Forms.Label();
            this.m_pGraphicsCardsComboBox = new System.Windows.Forms.ComboBox();
            this.m_pLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_UltraTabbedMdiManager)).BeginInit();
            this.m_pImagingOrientationGroupBox.SuspendLayout();
            this.m_pRefinementOrientationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.m_CancelButton);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel"); //$NON-NLS-1$
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.m_CancelButton, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel"); //$NON-NLS-1$
            this.Cancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok"); //$NON-NLS-1$
            this.Ok.TabStop = false;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // m_CancelButton
            // 
            resources.ApplyResources(this.m_CancelButton, "m_CancelButton"); //$NON-NLS-1$
            this.m_CancelButton.Name = "m_CancelButton"; //$NON-NLS-1$
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // m_pImagingOrientationGroupBox
            // 
            resources.ApplyResources(this.m_pImagingOrientationGroupBox, "m_pImagingOrientationGroupBox"); //$NON-NLS-1$
            this.m_pImagingOrientationGroupBox.Controls.Add(this.m_pImagingYawTextBox);
            this.m_pImagingOrientationGroupBox.Controls.Add(this.m_pImagingYawLabel);
            this.m_pImagingOrientationGroupBox.Controls.Add(this.m_pImagingRollTextBox);
            this.m_pImagingOrientationGroupBox.Controls.Add(this.m_pImagingRollLabel);
            this.m_pImagingOrientationGroupBox.Controls.Add(this.m_pImagingPitchTextBox);
            this.m_pImagingOrientationGroupBox.Controls.Add(this.m_pImagingPitchLabel);
            this.m_pImagingOrientationGroupBox.Name = "m_pImagingOrientationGroupBox"; //$NON-NLS-1$
            this.m_pImagingOrientationGroupBox.TabStop = false;
            // 
            // m_pImagingYawTextBox
            // 
            resources.ApplyResources(this.m_pImagingYawTextBox, "m_pImagingYawTextBox"); //$NON-NLS-1$
            this.m_pImagingYawTextBox.Name = "m_pImagingYawTextBox"; //$NON-NLS-1$
            this.m_pImagingYawTextBox.ReadOnly = true;
            // 
            // m_pImagingYawLabel
            // 
            resources.ApplyResources(this.m_pImagingYawLabel, "m_pImagingYawLabel"); //$NON-NLS-1$
            this.m_pImagingYawLabel.Name = "m_pImagingYawLabel"; //$NON-NLS-1$
            // 
            // m_pImagingRollTextBox
            // 
            resources.ApplyResources(this.m_pImagingRollTextBox, "m_pImagingRollTextBox"); //$NON-NLS-1$
            this.m_pImagingRollTextBox.Name = "m_pImagingRollTextBox"; //$NON-NLS-1$
            this.m_pImagingRollTextBox.ReadOnly = true;
            // 
            // m_pImagingRollLabel
            // 
            resources.ApplyResources(this.m_pImagingRollLabel, "m_pImagingRollLabel"); //$NON-NLS-1$
            this.m_pImagingRollLabel.Name = "m_pImagingRollLabel"; //$NON-NLS-1$
            // 
            // m_pImagingPitchTextBox
            // 
            resources.ApplyResources(this.m_pImagingPitchTextBox, "m_pImagingPitchTextBox"); //$NON-NLS-1$
            this.m_pImagingPitchTextBox.Name = "m_pImagingPitchTextBox"; //$NON-NLS-1$
            this.m_pImagingPitchTextBox.ReadOnly = true;
            // 
            // m_pImagingPitchLabel
            // 
            resources.ApplyResources(this.m_pImagingPitchLabel, "m_pImagingPitchLabel"); //$NON-NLS-1$
            this.m_pImagingPitchLabel.Name = "m_pImagingPitchLabel"; //$NON-NLS-1$
            // 
            // m_pRefinementOrientationGroupBox
            // 
            resources.ApplyResources(this.m_pRefinementOrientationGroupBox, "m_pRefinementOrientationGroupBox"); //$NON-NLS-1$
            this.m_pRefinementOrientationGroupBox.Controls.Add(this.m_pRefinementYawTextBox);
            this.m_pRefinementOrientationGroupBox.Controls.Add(this.m_pRefinementYawLabel);
            this.m_pRefinementOrientationGroupBox.Controls.Add(this.m_pRefinementRollTextBox);
            this.m_pRefinementOrientationGroupBox.Controls.Add(this.m_pRefinementRollLabel);
            this.m_pRefinementOrientationGroupBox.Controls.Add(this.m_pRefinementPitchTextBox);
            this.m_pRefinementOrientationGroupBox.Controls.Add(this.m_pRefinementPitchLabel);
            this.m_pRefinementOrientationGroupBox.Name = "m_pRefinementOrientationGroupBox"; //$NON-NLS-1$
            this.m_pRefinementOrientationGroupBox.TabStop = false;
            // 
            // m_pRefinementYawTextBox
            // 
            resources.ApplyResources(this.m_pRefinementYawTextBox, "m_pRefinementYawTextBox"); //$NON-NLS-1$
            this.m_pRefinementYawTextBox.Name = "m_pRefinementYawTextBox"; //$NON-NLS-1$
            this.m_pRefinementYawTextBox.ReadOnly = true;
            // 
            // m_pRefinementYawLabel
            // 
            resources.ApplyResources(this.m_pRefinementYawLabel, "m_pRefinementYawLabel"); //$NON-NLS-1$
            this.m_pRefinementYawLabel.Name = "m_pRefinementYawLabel"; //$NON-NLS-1$
            // 
            // m_pRefinementRollTextBox
            // 
            resources.ApplyResources(this.m_pRefinementRollTextBox, "m_pRefinementRollTextBox"); //$NON-NLS-1$
            this.m_pRefinementRollTextBox.Name = "m_pRefinementRollTextBox"; //$NON-NLS-1$
            this.m_pRefinementRollTextBox.ReadOnly = true;
            // 
            // m_pRefinementRollLabel
            // 
            resources.ApplyResources(this.m_pRefinementRollLabel, "m_pRefinementRollLabel"); //$NON-NLS-1$
            this.m_pRefinementRollLabel.Name = "m_pRefinementRollLabel"; //$NON-NLS-1$
            // 
            // m_pRefinementPitchTextBox
            // 
            resources.ApplyResources(this.m_pRefinementPitchTextBox, "m_pRefinementPitchTextBox"); //$NON-NLS-1$
            this.m_pRefinementPitchTextBox.Name = "m_pRefinementPitchTextBox"; //$NON-NLS-1$
            this.m_pRefinementPitchTextBox.ReadOnly = true;
            // 
            // m_pRefinementPitchLabel
            // 
            resources.ApplyResources(this.m_pRefinementPitchLabel, "m_pRefinementPitchLabel"); //$NON-NLS-1$
            this.m_pRefinementPitchLabel.Name = "m_pRefinementPitchLabel"; //$NON-NLS-1$
            // 
            // m_pGraphicsCardsComboBox
            // 
            resources.ApplyResources(this.m_pGraphicsCardsComboBox, "m_pGraphicsCardsComboBox"); //$NON-NLS-1$
            this.m_pGraphicsCardsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_pGraphicsCardsComboBox.FormattingEnabled = true;
            this.m_pGraphicsCardsComboBox.Name = "m_pGraphicsCardsComboBox"; //$NON-NLS-1$
            this.m_pGraphicsCardsComboBox.Sorted = true;
            this.m_pGraphicsCardsComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCameraSelectionChange);
            // 
            // m_pLabel
            // 
            resources.ApplyResources(this.m_pLabel, "m_pLabel"); //$NON-NLS-1$
            resources.ApplyResources(appearance1, "appearance1"); //$NON-NLS-1$
            this.m_pLabel.Appearance = appearance1;
            this.m_pLabel.Name = "m_pLabel"; //$NON-NLS-1$
            // 
            // CalibrateCamerasCmdUI
            // 
            resources.ApplyResources(this, "$this"); //$NON-NLS-1$
            this.Controls.Add(this.m_pLabel);
            this.Controls.Add(this.m_pGraphicsCardsComboBox);
            this.Controls.Add(this.m_pImagingOrientationGroupBox);
            this.Controls.Add(this.m_pRefinementOrientationGroupBox);
            this.Name = "CalibrateCamerasCmdUI"; //$NON-NLS-1$
            this.Load += new System.EventHandler(this.CalibrateCamerasCmdUI_Load);
            this.Controls.SetChildIndex(this.m_pRefinementOrientationGroupBox, 0);
            this.Controls.SetChildIndex(this.m_pImagingOrientationGroupBox, 0);
            this.Controls.SetChildIndex(this.m_pGraphicsCardsComboBox, 0);
            this.Controls.SetChildIndex(this.m_pLabel, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_UltraTabbedMdiManager)).EndInit();
            this.m_pImagingOrientationGroupBox.ResumeLayout(false);
            this.m_pImagingOrientationGroupBox.PerformLayout();
            this.m_pRefinementOrientationGroupBox.ResumeLayout(false);
            this.m_pRefinementOrientationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gets the job that will be assigned to the command after presing Ok
        /// </summary>
        internal IMobileMappingJob CurrentJob { get { return m_processor; } }

        /// <summary>
        /// Chains to the command constructor with no command; Ok_Click later casts Command to
        /// CalibrateCamerasCmd, so a dialog built this way cannot start a job.
        /// </summary>
        public CalibrateCamerasCmdUI() : this(null) { }

        public CalibrateCamerasCmdUI(ICommand cmd)
            : base(cmd)
        {
            InitializeComponent();
        }

        private void Ok_Click(object sender, EventArgs e)
        {

            string errorMessage;
            // The checks run in order (a busy job, then no camera, then no open run view), and
            // each one shows its error and stops before any state changes.
            if (MobileMappingJobAdapter.IsJobBusy(out errorMessage))
            {
                VceMessageBox.ShowError(errorMessage);
                return;
            }

            if (m_pGraphicsCardsComboBox.SelectedItem == null)
            {
                VceMessageBox.ShowError(StrongTable.CalibrateCameras_NoCameraSelected);
                return;
            }

            IRunView runView = System.Windows.Forms.Application.OpenForms.OfType<IRunView>().FirstOrDefault(); // System.Windows.Forms. written where the stand-in's Brimeto.Vce.Application namespace hides Application
            if (runView == null)
            {
                VceMessageBox.ShowError(StrongTable.CalibrateCameras_RunViewError);
                return;
            }

            // Detaches selection tracking so that a new selection cannot replace m_run or rebuild
            // the camera list while the job uses them.
            OnImportStarted();

            // The station count and index come from the run view found above. For example, a view
            // with 500 frames that shows frame 120 gives NumberOfStations 500 and StationIndex
            // 120.
            m_options = new CameraCalibrationOptions()
            {
                Camera = ((KeyValuePair<MobileMappingCaptureDevice, string>)m_pGraphicsCardsComboBox.SelectedItem).Key,
                Run = m_run,
                NumberOfStations = runView.RunFrameCount,
                StationIndex = runView.RunFrameId

            };
            m_processor = new CameraCalibrationProcessor(m_options)
            {
                JobCompleted = ((CalibrateCamerasCmd)Command).CalibrationJobCompleted,
                JobCanceled = OnFinalizeCompleted,
                DisplayError = ShowErrorMessage
            };

            MobileMappingJobAdapter job = new MobileMappingJobAdapter(m_processor, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            // On success the controls stay disabled until the command returns results. On failure
            // the selection handler is attached again so that the dialog tracks selections once
            // more.
            if (job.PrepareJob(out errorMessage))
            {
                // Give visual feedback about being busy.
                m_CancelButton.Enabled = false;
                m_pGraphicsCardsComboBox.Enabled = false;
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("OpenJobsView"); //$NON-NLS-1$
                job.StartJob();
                return;
            }
            VceMessageBox.ShowError(errorMessage);
            OnImportCompleted();
        }

        /// <summary>
        /// Requires m_options and m_processor, which are set by Ok_Click or PopulateResult. Nulling
        /// the processor before UpdateCameraParameters leaves the imaging boxes empty and shows
        /// only the newly stored refinement angles.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            m_options.Camera.RefinementMatrix = m_processor.Result;

            // Update plugin and camera pose parameters
            m_options.Camera.UpdateDeviceRdPhotoStationsCalibration();

            m_processor.DiscardResults();
            m_processor = null;
            UpdateCameraParameters();
            OnImportCompleted();
            m_pGraphicsCardsComboBox.Enabled = true;
            Ok.Enabled = true;
            m_CancelButton.Enabled = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void CalibrateCamerasCmdUI_Load(object sender, EventArgs e)
        {
            UIProject project = BrimetoOffice.TheOffice.CurrentProject;
            Project localProject = project != null ? project.VceCoreProject : null;
            // Fills the camera list from whatever is selected when the dialog opens, then starts
            // listening for later selection edits.
            SelectionChanged(localProject);
            OnImportCompleted();
        }

        internal void LoadFinishedJobResults(CameraCalibrationProcessor processor)
        {
            // Any status other than JobCompleted, or a null processor, leaves the dialog
            // unchanged. Otherwise the list and Ok are locked and only the apply button stays
            // usable.
            if (processor != null && processor.Status == JobStatus.JobCompleted)
            {
                OnImportStarted();
                m_pGraphicsCardsComboBox.Enabled = false;
                Ok.Enabled = false;
                m_CancelButton.Enabled = true;
                PopulateResult(processor);
            }
        }

        private void OnCameraSelectionChange(object sender, EventArgs e)
        {
            ResetCameraView();
            UpdateCameraParameters();
        }

        private void ResetCameraView()
        {
            const string resetCamera = "reset_camera";

            if (m_pGraphicsCardsComboBox.SelectedItem == null)
                return;

            MobileMappingCaptureDevice camera = ((KeyValuePair<MobileMappingCaptureDevice, string>)m_pGraphicsCardsComboBox.SelectedItem).Key;
            // Cameras are matched by DeviceId, so a rebuilt list that holds the same device does
            // not trigger a reset.
            if (m_currentCmaera != null && m_currentCmaera.DeviceId == camera.DeviceId)
                return;

            HoopsRunView.CloseAllRunViews();
            // The orientation enum is passed as its integer text; for example, a value of 2 is
            // sent as "2".
            int orientation = (int)camera.ObliqueCameraOrientation;
            BrimetoOffice.TheOffice.CommandProcessor.DelayCommand(resetCamera, orientation.ToString());
            m_currentCmaera = camera;
        }

        private void OnImportCompleted()
        {
            // Event += adds one more copy of the handler on each call, so this is meant to follow
            // a matching OnImportStarted.
            GlobalSelection.SelectionEdited += Instance_SelectionEdited;
        }

        private void OnImportStarted()
        {
            GlobalSelection.SelectionEdited -= Instance_SelectionEdited;
        }

        private void Instance_SelectionEdited(object sender, ProjectEventArgs e)
        {
            SelectionChanged(e.Project);
        }

        private void SelectionChanged(IProject project)
        {
            var selectedEntities = GlobalSelection.SelectedMembers(project);

            // With no run selected, m_run and mission are null. If the previous mission was also
            // null, nothing is rebuilt.
            m_run = selectedEntities.OfType<MobileMappingRun2>().FirstOrDefault();
            var mission = m_run?.ContainingMission;
            if (mission == m_mission)
                return;
            m_mission = mission;
            SetGraphicsCardsList();
        }

        private void SetGraphicsCardsList()
        {
            // For example, a mission with two front cameras yields two pairs, shown by device
            // name, and the combo sorts them. With none, the data source is cleared and
            // SelectedItem becomes null.
            List<KeyValuePair<MobileMappingCaptureDevice, string>> pairList = new List<KeyValuePair<MobileMappingCaptureDevice, string>>();
            if (m_mission != null)
                foreach (MobileMappingCaptureDevice device in m_mission.GetDevices(MobileMappingSensorType.FrontCamera))
                {
                    KeyValuePair<MobileMappingCaptureDevice, string> pair =  new KeyValuePair<MobileMappingCaptureDevice, string>(device, device.Name);
                    pairList.Add(pair);
                }
            if (pairList.Count > 0)
            {
                m_pGraphicsCardsComboBox.DataSource =  new BindingSource(pairList, null);
                m_pGraphicsCardsComboBox.DisplayMember = "Value";
                m_pGraphicsCardsComboBox.ValueMember = "Key";
            }
            else
                m_pGraphicsCardsComboBox.DataSource = null;
        }

        /// <summary>
        /// Clears all six boxes first, so that no camera or no result leaves them blank rather than
        /// stale.
        /// </summary>
        private void UpdateCameraParameters()
        {
            m_pRefinementOrientationGroupBox.Text = StrongTable.CalibrateCameras_CurrentValues;
            m_pRefinementPitchTextBox.Text = string.Empty;
            m_pRefinementRollTextBox.Text = string.Empty;
            m_pRefinementYawTextBox.Text = string.Empty;
            m_pImagingPitchTextBox.Text = string.Empty;
            m_pImagingRollTextBox.Text = string.Empty;
            m_pImagingYawTextBox.Text = string.Empty;

            // Populate current camera and mission
            if (m_pGraphicsCardsComboBox.SelectedItem != null)
            {
                KeyValuePair<MobileMappingCaptureDevice, string> pair = (KeyValuePair<MobileMappingCaptureDevice, string>)m_pGraphicsCardsComboBox.SelectedItem;
                var camera = pair.Key;
                var localProject = Helper.GetHostProject(camera);

                m_pRefinementOrientationGroupBox.Text = StrongTable.CalibrateCameras_CurrentValues + string.Format(" ({0})", camera.CalibrationTimestamp);

                double pitch = 0, roll = 0, yaw = 0;
                // The same pitch, roll and yaw variables are reused for the imaging values below,
                // because the helper overwrites them through ref.
                CalibrationHelper.MxdbToTridbPlanarBoresight(camera.InstallationMatrix, camera.RefinementMatrix, ref pitch, ref roll, ref yaw);

                m_pRefinementPitchTextBox.Text = CalibrationHelper.FormatAngularValue(pitch, localProject);
                m_pRefinementRollTextBox.Text = CalibrationHelper.FormatAngularValue(roll, localProject);
                m_pRefinementYawTextBox.Text = CalibrationHelper.FormatAngularValue(yaw, localProject);

                var processor = m_processor;
                if (processor?.Result != null)
                {
                    CalibrationHelper.MxdbToTridbPlanarBoresight(camera.InstallationMatrix, m_processor.Result, ref pitch, ref roll, ref yaw);
                    m_pImagingPitchTextBox.Text = CalibrationHelper.FormatAngularValue(pitch, localProject);
                    m_pImagingRollTextBox.Text = CalibrationHelper.FormatAngularValue(roll, localProject);
                    m_pImagingYawTextBox.Text = CalibrationHelper.FormatAngularValue(yaw, localProject);
                }
            }
        }

        private void PopulateResult(CameraCalibrationProcessor processor)
        {
            m_processor = processor;

            // fill controls with populated values
            m_options       = processor.Options;
            m_currentCmaera = processor.Options.Camera;
            m_mission       = processor.Options.Run.ContainingMission;
            m_run           = processor.Options.Run;
            // The handler is detached while the list is rebuilt and reselected, so the restored
            // selection neither resets the run view nor refreshes parameters halfway through.
            m_pGraphicsCardsComboBox.SelectedIndexChanged -= OnCameraSelectionChange;
            SetGraphicsCardsList();

            foreach (object item in m_pGraphicsCardsComboBox.Items)
                if (processor.Options.Camera == ((KeyValuePair<MobileMappingCaptureDevice, string>) item).Key)
                {
                    m_pGraphicsCardsComboBox.SelectedItem = item;
                    break;
                }
            m_pGraphicsCardsComboBox.SelectedIndexChanged += OnCameraSelectionChange;
            UpdateCameraParameters();
        }

        private void OnFinalizeCompleted()
        {
            OnImportCompleted();
        }

        private void ShowErrorMessage(IMobileMappingJob job, string errorMessage)
        {
            // The job can report errors from another thread. BeginInvoke moves the message box and
            // the reattachment onto the UI thread without blocking the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    VceMessageBox.ShowError(errorMessage);
                    OnImportCompleted();
                }));
            }
            else
            {
                VceMessageBox.ShowError(errorMessage);
                OnImportCompleted();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the selection handler so that the event no longer references this control
            // after disposal.
            GlobalSelection.SelectionEdited -= Instance_SelectionEdited;
            base.Dispose(disposing);
            
        }
    }
}
