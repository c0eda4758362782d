/*
 * Hosts a command panel that collects the inputs for a point cloud mesh report and runs it. The
 * constructor builds the controls only when a project is open. OnLoad then limits the picker to
 * exposed point cloud regions, locks both range editors to the world view coordinate system and
 * restores the last inputs from the project's construction command settings. Change handlers check
 * each editor as it is edited, guarded by a shared flag that is cleared while values are set in
 * code. Start and Ok both go through SaveParams, which checks every input, may ask for Dorsatra
 * output options, runs the report under a progress bar and stores the inputs only after a
 * successful run; Ok also closes the command.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinExplorerBar;

using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.UI.Commands.Dorsatra;
using GARTEBEX.UI.Commands.TargetAssignment;
using GARTEBEX.UI.Reports;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Command panel for the point cloud mesh report; the Ok and Cancel buttons, ButtonPanel and
    /// Command it uses come from CommandUI.
    /// </summary>
    public class PointCloudMeshReportCmdUI : CommandUI
    {
		#region Member Variables

        /// <summary>
        /// Core project of the office's current project, or null when none is open; the
        /// constructor, OnLoad, LoadSettings and SaveSettings each return early on null.
        /// </summary>
        private Project m_project = null;
        /// <summary>
        /// While false, the guarded change handlers return at once. It is cleared while OnLoad
        /// restores settings and while CheckMinRequiredPointsCount rewrites its own editor, so
        /// values set in code run no validation, move no focus and cause no re-entry.
        /// </summary>
        private bool m_bTriggerValueChanged = true;
        /// <summary>
        /// Smallest grid size accepted; CheckGridSizeMultiple raises any smaller entry to this
        /// value, so 0.05 or 0 becomes 0.1.
        /// </summary>
        private const double ACCURACY_POINT_CLOUD_DIMENSION = 0.1;
        /// <summary>
        /// Dorsatra options have no controls on this panel; these fields carry them from
        /// LoadSettings through the output dialog in SaveParams to the report and back to
        /// SaveSettings.
        /// </summary>
        private string m_strDorsatraDocumentTitle = null;
        private bool m_bDorsatraConvertToPdf = false;
        private bool m_bDorsatraOpenPdf = false;

        /// <summary>
        /// Keys under which this panel reads and writes ConstructionCommandsSettings; if a key
        /// changes, the value stored under the old key is no longer found and LoadSettings falls
        /// back to its default.
        /// </summary>
        private const string PointCloud              = "PointCloudMeshReportCmdUI_PointCloud";
        private const string GridSize                = "PointCloudMeshReportReportCmdUI_GridSize";
        private const string MinRequired             = "PointCloudMeshReportCmdUI_MinRequired";
        private const string OutputAll               = "PointCloudMeshReportCmdUI_OutputAll";
        private const string OutputToDorsatra          = "PointCloudMeshReportCmdUI_OutputToDorsatra";
        private const string DorsatraDocumentTitle     = "PointCloudMeshReportCmdUI_DorsatraDocumentTitle";
        private const string DorsatraConvertToPdf      = "PointCloudMeshReportCmdUI_DorsatraConvertToPdf";
        private const string DorsatraOpenPdf           = "PointCloudMeshReportCmdUI_DorsatraOpenPdf";

        #endregion

        #region Component Designer generated code
        
		/// <summary>
		/// Disposes the components container only when it exists; it stays null when the
		/// constructor returned before BuildDialogControls, so the null check is needed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        
        private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
		private Label GridSize_Label;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl;
        private Button StartButton;
        /// <summary>
        /// Shows error messages next to individual controls; each check method clears its control's
        /// message first and sets it again only on failure.
        /// </summary>
        private StatusProvider errorProvider;
        private Label PointCloud_Label;
        private ComboBoxEntityPicker PointCloud_EntityPicker;
        private Label MinRequired_Label;
        private DistanceEdit GridSize_DistanceEdit;
        private CoordinateEdit Range1_CoordinateEdit;
        private Label Range_Label;
        private RadioButton OutputSelected_RadioButton;
        private RadioButton OutputAll_RadioButton;
        private CoordinateEdit Range2_CoordinateEdit;
        private Label To_Label;
        private NumericEdit MinRequired_NumericEdit;
        private CheckBox OutputToDorsatra_CheckBox;

		#endregion

		#region Methods

        /// <summary>
        /// Builds the controls only when a core project can be resolved from the office's current
        /// project; without one the panel has no input controls and OnLoad returns at once.
        /// </summary>
        public PointCloudMeshReportCmdUI(ICommand command)
			: base(command)
		{
			UIProject project = BrimetoOffice.TheOffice.CurrentProject;
			m_project = project == null ? null : project.VceCoreProject;

			if (m_project == null)
				return;

			BuildDialogControls();
		}

        internal void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
        }

		/// <summary>
		/// Returns early in design mode or without a project. Otherwise it configures and fills the
		/// controls with the change handlers switched off, so restoring saved values neither runs
		/// validation nor moves focus, and switches them back on at the end.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if(DesignMode || m_project == null)
				return;

			this.m_bTriggerValueChanged = false;

			WorldView worldView = (WorldView)this.m_project.GetMemberContainer(MandatoryContainers.WorldView);

			// The first remaining exposed region is selected here; it stays the choice when
			// LoadSettings finds a stored serial number of zero.
			this.PointCloud_EntityPicker.SetEntityType(typeof(IExposedPointCloudRegion), true);
			PointCloudFeatureHelper.RemoveNonExposedPointCloud(this.m_project, this.PointCloud_EntityPicker);
			this.PointCloud_EntityPicker.SelectFirstEntity();
			this.PointCloud_EntityPicker.AutoTab = true;

			// Both corners are entered in the world view's coordinate system, and
			// CheckSelectedRange compares their X and Y values directly with the point cloud's
			// bounding box.
			this.Range1_CoordinateEdit.LockedCoordinateSystem = worldView.CoordinateSystemDefinition;
			this.Range2_CoordinateEdit.LockedCoordinateSystem = worldView.CoordinateSystemDefinition;

			// Get settings and initialize UI
			LoadSettings();
			this.m_bTriggerValueChanged = true;
		}
        
        /// <summary>
        /// Runs the report but keeps the panel open. All three buttons are disabled while
        /// SaveParams runs, so a second click cannot start another report, and they are enabled
        /// again whatever the result.
        /// </summary>
        void StartButton_Click(object sender, EventArgs e)
        {
            this.Ok.Enabled = false;
            this.StartButton.Enabled = false;
            this.Cancel.Enabled = false;

            SaveParams();

            this.Ok.Enabled = true;
            this.StartButton.Enabled = true;
            this.Cancel.Enabled = true;
        }

        /// <summary>
        /// Works like the Start button, but closes the command when SaveParams reports success; on
        /// failure the panel stays open with the error shown at the control that failed.
        /// </summary>
        void Ok_Click(object sender, EventArgs e)
        {
            this.Ok.Enabled = false;
            this.StartButton.Enabled = false;
            this.Cancel.Enabled = false;

            if (SaveParams())
                this.CloseCommand();

            this.Ok.Enabled = true;
            this.StartButton.Enabled = true;
            this.Cancel.Enabled = true;
        }

        void Cancel_Button_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }
        
        /// <summary>
        /// Clamps a too-small grid size as soon as it is entered, unless the value is being set in
        /// code.
        /// </summary>
        private void GridSize_Changed(object sender, ValueChangedEventArgs e)
        {
            if (!m_bTriggerValueChanged)
                return;

            CheckGridSizeMultiple();
        }

        /// <summary>
        /// Clears an earlier no-point-cloud or empty-cloud error once another entity is picked;
        /// unlike the other handlers it does not check the trigger flag.
        /// </summary>
        private void PointCloud_EntityPicker_SelectionChanged(object sender, ValueChangedEventArgs e)
        {
            this.errorProvider.SetError(this.PointCloud_EntityPicker, "");
        }

        /// <summary>
        /// Both radio handlers work out the same state: the corner editors are enabled only while
        /// output is limited to a selected range.
        /// </summary>
        private void OutputAll_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bTriggerValueChanged)
                return;

            EnableRangeGroup(this.OutputAll_RadioButton.Checked == false);
        }

        private void OutputSelected_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bTriggerValueChanged)
                return;

            EnableRangeGroup(this.OutputSelected_RadioButton.Checked == true);
        }

        /// <summary>
        /// Once the first corner is valid, the second editor is anchored on it and gets focus, so
        /// the second corner can be picked as the far corner of a rubber box.
        /// </summary>
        private void Range1_CoordinateEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!m_bTriggerValueChanged)
                return;

            if (CheckRangeCoordinate(this.Range1_CoordinateEdit, this.Range2_CoordinateEdit))
                this.Range2_CoordinateEdit.Focus();
        }

        /// <summary>
        /// Checks the second corner and anchors the first editor on it in turn; focus does not
        /// move.
        /// </summary>
        private void Range2_CoordinateEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!m_bTriggerValueChanged)
                return;

            CheckRangeCoordinate(this.Range2_CoordinateEdit, this.Range1_CoordinateEdit);
        }

        /// <summary>
        /// Checks the minimum point count as it changes, skipping values set in code.
        /// </summary>
        private void MinRequired_NumericEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!m_bTriggerValueChanged)
                return;

            CheckMinRequiredPointsCount();
        }
        
        /// <summary>
        /// Creates and lays out every child control. Layout is suspended on the button panel,
        /// explorer bar, container and panel before properties are set and resumed at the end, and
        /// the explorer bar's BeginInit is matched by EndInit. Texts, positions and sizes come from
        /// the resources applied to each control by key.
        /// </summary>
        private void BuildDialogControls()
        {
            this.components = new System.ComponentModel.Container();

			this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.StartButton = new Button();
			this.errorProvider = new StatusProvider(this.components);
			this.PointCloud_Label = new Label();
			this.PointCloud_EntityPicker = new ComboBoxEntityPicker();
			this.GridSize_Label = new Label();
			this.GridSize_DistanceEdit = new DistanceEdit();
			this.OutputToDorsatra_CheckBox = new CheckBox();
			this.MinRequired_Label = new Label();
			this.MinRequired_NumericEdit = new NumericEdit();
            //
            // create Range panel
            //
            this.Range1_CoordinateEdit = new CoordinateEdit();
            this.Range_Label = new Label();
            this.OutputAll_RadioButton = new RadioButton();
            this.OutputSelected_RadioButton = new RadioButton();
            this.Range2_CoordinateEdit = new CoordinateEdit();
            this.To_Label = new Label();
            
            // The single explorer bar group holds the container of input controls; resources are
            // read through a component resource manager for this type.
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointCloudMeshReportCmdUI));
            this.ultraExplorerBarContainerControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            this.ultraExplorerBar.SuspendLayout();
            this.ultraExplorerBarContainerControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.AnimationEnabled = false;
            this.ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl);
            resources.ApplyResources(this.ultraExplorerBar, "ultraExplorerBar");
            // The group is a control container with no header and no expansion indicator; together
            // with the GroupCollapsing handler this keeps it from collapsing. Its container height
            // is 240.
            group.Container = this.ultraExplorerBarContainerControl;
            group.Key = "SettingsGroup";
            group.Settings.ContainerHeight = 240;
            group.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            group.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(group, "ultraExplorerBarGroup1");
            group.ForceApplyResources = "";
            this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] { group });
            // Adjust margins
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar.GroupSpacing = 0;
            this.ultraExplorerBar.Margins.Bottom = 0;
            this.ultraExplorerBar.Margins.Left = 0;
            this.ultraExplorerBar.Margins.Right = 0;
            this.ultraExplorerBar.Margins.Top = 0;
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.SettingsKey = "PointCloudMeshReportCmdUI.ultraExplorerBar";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.ultraExplorerBar.TabStop = false;
            this.ultraExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            // add eventhandler
            this.ultraExplorerBar.GroupCollapsing += new GroupCollapsingEventHandler(ultraExplorerBar_GroupCollapsing);
			
            // 
            // StartButton
            // 
            resources.ApplyResources(this.StartButton, "StartButton");
            this.StartButton.Name = "StartButton";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // PointCloud_Label
            // 
            resources.ApplyResources(this.PointCloud_Label, "PointCloud_Label");
            this.PointCloud_Label.BackColor = System.Drawing.Color.Transparent;
            this.PointCloud_Label.Name = "PointCloud_Label";
            // 
            // PointCloud_EntityPicker
            // 
			this.PointCloud_EntityPicker.AllowNone = false;
			this.PointCloud_EntityPicker.GetEntities = null;
			resources.ApplyResources(this.PointCloud_EntityPicker, "PointCloud_EntityPicker");
            this.PointCloud_EntityPicker.BackColor = System.Drawing.Color.Transparent;
            this.PointCloud_EntityPicker.Name = "PointCloud_EntityPicker";
            this.PointCloud_EntityPicker.SelectOnAdd = true;
            // The picker reports its state through the same status provider the check methods
            // write to.
            this.PointCloud_EntityPicker.StatusProvider = this.errorProvider;
            this.PointCloud_EntityPicker.UseSelectionEngine = true;
            // Bound to the error-clearing handler, so any change of selection removes a stale
            // point cloud error.
            this.PointCloud_EntityPicker.ValueChanged += new ValueChangedEventHandler(this.PointCloud_EntityPicker_SelectionChanged);
            // 
            // GridSize_Label
            // 
            resources.ApplyResources(this.GridSize_Label, "GridSize_Label");
            this.GridSize_Label.BackColor = System.Drawing.Color.Transparent;
            this.GridSize_Label.Name = "GridSize_Label";
            // 
            // GridSize_DistanceEdit
            // 
			this.GridSize_DistanceEdit.ShowCircleCursor = false;
			this.GridSize_DistanceEdit.StatusProvider = null;
			this.GridSize_DistanceEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.GridSize_Changed);
            resources.ApplyResources(this.GridSize_DistanceEdit, "GridSize_DistanceEdit");
            this.GridSize_DistanceEdit.BackColor = System.Drawing.Color.Transparent;
			this.GridSize_DistanceEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Distance;
			// A minimum of 0 lets the editor accept entries below the accuracy limit;
			// CheckGridSizeMultiple raises them to 0.1 afterwards.
			this.GridSize_DistanceEdit.DistanceMin = 0;
			this.GridSize_DistanceEdit.Name = "GridSize_DistanceEdit";
            // 
            // MinRequired_Label
            //
            resources.ApplyResources(this.MinRequired_Label, "MinRequired_Label");
            this.MinRequired_Label.BackColor = System.Drawing.Color.Transparent;
            this.MinRequired_Label.Name = "MinRequired_Label";
            // 
            // MinRequired_NumericEdit
            // 
            this.MinRequired_NumericEdit.AlternateText = "";
            this.MinRequired_NumericEdit.AlternateValue = 10;
            this.MinRequired_NumericEdit.AllowEmptyString = true;
            resources.ApplyResources(this.MinRequired_NumericEdit, "MinRequired_NumericEdit");
            this.MinRequired_NumericEdit.AppendUnits = false;
            this.MinRequired_NumericEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.Incremental;
            // Whole numbers from 3 to 10. MinValue is also the lower bound
            // CheckMinRequiredPointsCount tests against, so changing it changes validation as
            // well.
            this.MinRequired_NumericEdit.MaxValue = 10;
            this.MinRequired_NumericEdit.MinValue = 3;
            this.MinRequired_NumericEdit.Name = "MinRequired_NumericEdit";
            this.MinRequired_NumericEdit.NumberOfDecimals = 0;
            this.MinRequired_NumericEdit.ShowAlternateText = false;
            this.MinRequired_NumericEdit.ShowTrailingZeros = false;
            this.MinRequired_NumericEdit.StatusProvider = null;
            this.MinRequired_NumericEdit.StatusWarningMessage = "";
            this.MinRequired_NumericEdit.UseEqualToComparision = true;
            this.MinRequired_NumericEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.MinRequired_NumericEdit_ValueChanged);

            //
            // create Range Panel
            //
            this.Range1_CoordinateEdit.ClientAreaText = "";
            this.Range1_CoordinateEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.Range1_CoordinateEdit.AllowedPickerTypes = null;
            resources.ApplyResources(this.Range1_CoordinateEdit, "Range1_CoordinateEdit");
            this.Range1_CoordinateEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.RubberBox;
            this.Range1_CoordinateEdit.AutoTabInGrid = false;
            this.Range1_CoordinateEdit.BackColor = System.Drawing.Color.Transparent;
            this.Range1_CoordinateEdit.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.None;
            this.Range1_CoordinateEdit.DisplayPointID = false;
            this.Range1_CoordinateEdit.FormatProperty.SingleRevolutionMode = 2;
            this.Range1_CoordinateEdit.KeyboardOnlyInput = false;
            this.Range1_CoordinateEdit.Name = "Range1_CoordinateEdit";
            this.Range1_CoordinateEdit.RubberBoxCursorAngle = 0F;
            this.Range1_CoordinateEdit.ShowElevationIf3D = false;
            this.Range1_CoordinateEdit.StatusProvider = null;
            this.Range1_CoordinateEdit.TabsNeeded = 1;
            this.Range1_CoordinateEdit.UseVisualSnaps = true;
            this.Range1_CoordinateEdit.ValueChanged += new ValueChangedEventHandler(this.Range1_CoordinateEdit_ValueChanged);
            // 
            // Range_Label
            // 
            resources.ApplyResources(this.Range_Label, "Range_Label");
            this.Range_Label.BackColor = System.Drawing.Color.Transparent;
            this.Range_Label.Name = "Range_Label";
            // 
            // OutputAll_RadioButton
            // 
            resources.ApplyResources(this.OutputAll_RadioButton, "OutputAll_RadioButton");
            this.OutputAll_RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.OutputAll_RadioButton.CheckedChanged += new EventHandler(OutputAll_RadioButton_CheckedChanged);
            this.OutputAll_RadioButton.Name = "OutputAll_RadioButton";
            this.OutputAll_RadioButton.TabStop = true;
            this.OutputAll_RadioButton.UseVisualStyleBackColor = false;
            // 
            // OutputSelected_RadioButton
            // 
            resources.ApplyResources(this.OutputSelected_RadioButton, "OutputSelected_RadioButton");
            this.OutputSelected_RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.OutputSelected_RadioButton.CheckedChanged += new EventHandler(OutputSelected_RadioButton_CheckedChanged);
            this.OutputSelected_RadioButton.Name = "OutputSelected_RadioButton";
            this.OutputSelected_RadioButton.TabStop = true;
            this.OutputSelected_RadioButton.UseVisualStyleBackColor = false;
            //
            // Range2_CoordinateEdit
            // 
			this.Range2_CoordinateEdit.ClientAreaText = "";
			this.Range2_CoordinateEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
			this.Range2_CoordinateEdit.AllowedPickerTypes = null;
			resources.ApplyResources(this.Range2_CoordinateEdit, "Range2_CoordinateEdit");
			this.Range2_CoordinateEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.RubberBox;
			this.Range2_CoordinateEdit.AutoTabInGrid = false;
            this.Range2_CoordinateEdit.BackColor = System.Drawing.Color.Transparent;
			this.Range2_CoordinateEdit.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.None;
			this.Range2_CoordinateEdit.DisplayPointID = false;
			this.Range2_CoordinateEdit.FormatProperty.SingleRevolutionMode = 2;
			this.Range2_CoordinateEdit.KeyboardOnlyInput = false;
			this.Range2_CoordinateEdit.Name = "Range2_CoordinateEdit";
			this.Range2_CoordinateEdit.RubberBoxCursorAngle = 0F;
			this.Range2_CoordinateEdit.ShowElevationIf3D = false;
			this.Range2_CoordinateEdit.StatusProvider = null;
			this.Range2_CoordinateEdit.TabsNeeded = 1;
			this.Range2_CoordinateEdit.UseVisualSnaps = true;
			this.Range2_CoordinateEdit.ValueChanged += new ValueChangedEventHandler(this.Range2_CoordinateEdit_ValueChanged);
            // 
            // To_Label
            // 
            resources.ApplyResources(this.To_Label, "To_Label");
            this.To_Label.BackColor = System.Drawing.Color.Transparent;
            this.To_Label.Name = "To_Label";
            //
            // OutputToDorsatra_CheckBox
            //
            resources.ApplyResources(this.OutputToDorsatra_CheckBox, "OutputToDorsatra_CheckBox");
            this.OutputToDorsatra_CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.OutputToDorsatra_CheckBox.Name = "OutputToDorsatra_CheckBox";
            this.OutputToDorsatra_CheckBox.UseVisualStyleBackColor = false;
            // 
            // ultraExplorerBarContainerControl
            //
			this.ultraExplorerBarContainerControl.Controls.Add(this.PointCloud_EntityPicker);
			this.ultraExplorerBarContainerControl.Controls.Add(this.PointCloud_Label);
			this.ultraExplorerBarContainerControl.Controls.Add(this.Range_Label);
			this.ultraExplorerBarContainerControl.Controls.Add(this.GridSize_DistanceEdit);
			this.ultraExplorerBarContainerControl.Controls.Add(this.GridSize_Label);
			this.ultraExplorerBarContainerControl.Controls.Add(this.To_Label);
			this.ultraExplorerBarContainerControl.Controls.Add(this.OutputSelected_RadioButton);
			this.ultraExplorerBarContainerControl.Controls.Add(this.OutputAll_RadioButton);
            this.ultraExplorerBarContainerControl.Controls.Add(this.OutputToDorsatra_CheckBox);
			this.ultraExplorerBarContainerControl.Controls.Add(this.Range1_CoordinateEdit);
			this.ultraExplorerBarContainerControl.Controls.Add(this.Range2_CoordinateEdit);
			this.ultraExplorerBarContainerControl.Controls.Add(this.MinRequired_Label);
			this.ultraExplorerBarContainerControl.Controls.Add(this.MinRequired_NumericEdit);
            resources.ApplyResources(this.ultraExplorerBarContainerControl, "ultraExplorerBarContainerControl");
            this.ultraExplorerBarContainerControl.Name = "ultraExplorerBarContainerControl";
            // 
            // PointCloudMeshReportCmdUI
            // 
			this.ButtonPanel.Controls.Add(this.StartButton);
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.StartButton, 0);
			this.Controls.Add(this.ultraExplorerBar);
			// Same pattern for the panel: the explorer bar ends at index 0, ahead of the
			// ButtonPanel.
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.Controls.SetChildIndex(this.ultraExplorerBar, 0);
			this.AcceptButton = this.Ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Button_Click);
			this.Name = "PointCloudMeshReportCmdUI";
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			resources.ApplyResources(this.Cancel, "Cancel");
            this.ButtonPanel.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            this.ultraExplorerBar.ResumeLayout(false);
            this.ultraExplorerBarContainerControl.ResumeLayout(false);
            this.ultraExplorerBarContainerControl.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Restores the last used inputs, with defaults where a key is missing: grid size 3.0,
        /// minimum count 3, output all, no Dorsatra output and the command's cleaned caption as
        /// document title. It runs from OnLoad with the change handlers off, so the radio handlers
        /// do not update the corner editors and EnableRangeGroup is called here directly.
        /// </summary>
        private void LoadSettings()
        {
            if (m_project == null)
                return;

            ConstructionCommandsSettings ccSettings = ConstructionCommandsSettings.ProvideObject(m_project);
            if (ccSettings == null)
                return;

            // A stored serial number of 0 means no choice was saved, so the first entity selected
            // in OnLoad stays selected.
            uint uiPointCloudID = ccSettings.GetUInt32(PointCloudMeshReportCmdUI.PointCloud, 0);
		    if (uiPointCloudID != 0)
			    this.PointCloud_EntityPicker.SelectBySerialNumber(uiPointCloudID);

            this.GridSize_DistanceEdit.SetDistance(ccSettings.GetDouble(PointCloudMeshReportCmdUI.GridSize, 3.0),
                m_project);
            
            // The minimum count defaults to 3, the editor's lower bound.
            this.MinRequired_NumericEdit.Value = ccSettings.GetInt32(PointCloudMeshReportCmdUI.MinRequired, 3);

            // Output all defaults to true, so on a first run the corner editors start disabled.
            this.OutputAll_RadioButton.Checked = ccSettings.GetBoolean(PointCloudMeshReportCmdUI.OutputAll, true);

            // The opposite button is set directly, so after loading exactly one of the two is
            // checked.
            this.OutputSelected_RadioButton.Checked = !this.OutputAll_RadioButton.Checked;

            EnableRangeGroup(this.OutputSelected_RadioButton.Checked);

            this.OutputToDorsatra_CheckBox.Checked = ccSettings.GetBoolean(PointCloudMeshReportCmdUI.OutputToDorsatra, false);
            // Dorsatra Settings
            this.m_strDorsatraDocumentTitle = ccSettings.GetString(PointCloudMeshReportCmdUI.DorsatraDocumentTitle, this.Command.CleanCaption());
            this.m_bDorsatraConvertToPdf = ccSettings.GetBoolean(PointCloudMeshReportCmdUI.DorsatraConvertToPdf, false);
            this.m_bDorsatraOpenPdf = ccSettings.GetBoolean(PointCloudMeshReportCmdUI.DorsatraOpenPdf, false);
        }

        /// <summary>
        /// Writes the current inputs back under the same keys LoadSettings reads. SaveParams calls
        /// it only after a successful report, inside a transaction.
        /// </summary>
        private void SaveSettings()
        {
            if (m_project == null)
                return;

            ConstructionCommandsSettings ccSettings = ConstructionCommandsSettings.ProvideObject(m_project);
            if (ccSettings == null)
                return;

            ccSettings.SetUInt32(PointCloudMeshReportCmdUI.PointCloud,
                this.PointCloud_EntityPicker.SelectedSerialNumber());

            ccSettings.SetDouble(PointCloudMeshReportCmdUI.GridSize,
                this.GridSize_DistanceEdit.Distance);

            ccSettings.SetInt32(PointCloudMeshReportCmdUI.MinRequired,
                (int)this.MinRequired_NumericEdit.Value);

            ccSettings.SetBoolean(PointCloudMeshReportCmdUI.OutputAll,
                this.OutputAll_RadioButton.Checked);

            ccSettings.SetBoolean(PointCloudMeshReportCmdUI.OutputToDorsatra,
                this.OutputToDorsatra_CheckBox.Checked);
            // Dorsatra Settings
            if (this.OutputToDorsatra_CheckBox.Checked == true)
            {
                // The Dorsatra title and PDF flags are written only while Dorsatra output is on;
                // with it off, the values stored before stay for the next time it is turned on.
                ccSettings.SetString(PointCloudMeshReportCmdUI.DorsatraDocumentTitle, this.m_strDorsatraDocumentTitle);
                ccSettings.SetBoolean(PointCloudMeshReportCmdUI.DorsatraConvertToPdf, this.m_bDorsatraConvertToPdf);
                ccSettings.SetBoolean(PointCloudMeshReportCmdUI.DorsatraOpenPdf, this.m_bDorsatraOpenPdf);
            }
        }

        /// <summary>
        /// Runs one report and returns whether it succeeded. In order it checks the inputs, may
        /// confirm Dorsatra options in a modal dialog, creates the report through ReportManager and
        /// gives it the selection, range, grid size and count. It then runs the report under the
        /// main window's progress bar, shows any error message and saves the settings on success.
        /// Any false return before the report runs leaves the stored settings unchanged.
        /// </summary>
        private bool SaveParams()
        {
            PointCloudMeshReport report;

            if (CheckPrimaryCondition() == false)
                return false;

            if (this.OutputToDorsatra_CheckBox.Checked == true)
            {
                // Stops before the dialog when the Dorsatra export folder check fails; the cast
                // with as gives null when the command is not a CommandBaseJapan.
                if (ExportDorsatraCmd.CheckExportFolderIsSetted(this.Command as CommandBaseJapan) == false)
                    return false;

                OutputReportToDorsatraDialog outputReportToDorsatraDialog = new OutputReportToDorsatraDialog(this.Command as CommandBaseJapan);

                outputReportToDorsatraDialog.DocumentTitle = m_strDorsatraDocumentTitle;
                // PDF conversion is not offered in the dialog, yet the stored PDF flags are still
                // passed in and read back.
                outputReportToDorsatraDialog.AllowToConvertToPdf = false;
                outputReportToDorsatraDialog.ConvertToPdf = m_bDorsatraConvertToPdf;
                outputReportToDorsatraDialog.OpenPdf = m_bDorsatraOpenPdf;

                if (outputReportToDorsatraDialog.ShowDialog(this) != DialogResult.OK)
                    return false;

                // Values confirmed in the dialog replace the fields before the report runs, so the
                // report and SaveSettings both use them; cancelling the dialog returns false and
                // keeps the old values.
                m_strDorsatraDocumentTitle = outputReportToDorsatraDialog.DocumentTitle;
                m_bDorsatraConvertToPdf = outputReportToDorsatraDialog.ConvertToPdf;
                m_bDorsatraOpenPdf = outputReportToDorsatraDialog.OpenPdf;
            }

            bool bSuccessed = false;

            // The previous cursor is restored in the finally block even when creating or running
            // the report throws.
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Create Report
                report = ReportManager.CreateReport(typeof(PointCloudMeshReport).GUID, m_project) as PointCloudMeshReport;
                // If ReportManager returns no PointCloudMeshReport, nothing runs, bSuccessed stays
                // false and no settings are saved.
                if (report != null)
                {
                    IPointCloudRegion selectedPointCloud = this.PointCloud_EntityPicker.SelectedEntity() as IPointCloudRegion;

                    // Undefined corners are passed when all data is output. Only the
                    // selected-range option sends the editor coordinates, which
                    // CheckPrimaryCondition has already checked.
                    Point3D range1 = Point3D.Undefined;
                    Point3D range2 = Point3D.Undefined;

                    if (this.OutputSelected_RadioButton.Checked == true)
                    {
                        // OutputSelected
                        range1 = this.Range1_CoordinateEdit.Coordinate;
                        range2 = this.Range2_CoordinateEdit.Coordinate;
                    }

                    // The minimum count is rounded to the nearest integer before it is passed; a
                    // value of 3.6 would be sent as 4.
                    report.SetExportSettings(selectedPointCloud,
                        range1,
                        range2,
                        this.GridSize_DistanceEdit.Distance,
                        (int)Math.Round(this.MinRequired_NumericEdit.Value));

                    report.OutputToDorsatra = this.OutputToDorsatra_CheckBox.Checked;
                    // Dorsatra Settings
                    report.DorsatraDocumentTitle = this.m_strDorsatraDocumentTitle;
                    report.DorsatraConvertToPdf = this.m_bDorsatraConvertToPdf;
                    report.DorsatraOpenPdf = this.m_bDorsatraOpenPdf;

                    // Do the reporting
                    BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(report.CreateReport, true);

                    // Success is read from the report after the progress bar run; any error
                    // message is shown as information whether or not the run succeeded.
                    bSuccessed = report.Successed;

                    if (string.IsNullOrEmpty(report.ErrorMessage) == false)
                    {
                        Brimeto.Vce.UI.Controls.VceMessageBox.ShowInformation(report.ErrorMessage);
                    }
                }
                
                if (bSuccessed == true)
                {
                    // The settings write sits between a begin mark and an end mark named after the
                    // command caption, inside a transaction that is committed before the end mark
                    // is added.
                    m_project.TransactionManager.AddBeginMark(CommandGranularity.Standard, this.Command.Caption);
                    using (TransactMethodCall transaction = new TransactMethodCall((ITransactionCollector)m_project.TransactionManager))
                    {
                        this.SaveSettings();
                        transaction.Commit();
                    }
                    m_project.TransactionManager.AddEndMark(CommandGranularity.Standard);
                }
            }
            finally
            {
                this.Cursor = oldCursor;
            }

            return bSuccessed;
        }

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first failure: a point cloud is
        /// chosen, it has points, the grid size, the minimum count and, for a selected range, both
        /// corners and their overlap with the cloud. Each failure leaves an error on a control and
        /// moves focus there.
        /// </summary>
        private bool CheckPrimaryCondition()
        {
            IPointCloudRegion selectedPointCloud = this.PointCloud_EntityPicker.SelectedEntity() as IPointCloudRegion;
            if (selectedPointCloud == null)
            {
                this.errorProvider.SetError(this.PointCloud_EntityPicker, StrongTypedStringTable.PointCloudMeshReportCmd_NoPointCloud);
                this.PointCloud_EntityPicker.Focus();
                return false;
            }

            // A region with zero points is rejected here, before the grid and range checks run.
            if (selectedPointCloud.Integration.PointCount == 0)
            {
                this.PointCloud_EntityPicker.Focus();
                this.errorProvider.SetError(this.PointCloud_EntityPicker, StrongTypedStringTable.PointCloudMeshReportCmd_PointCloudHasNoPoint);
                return false;
            }

            if (CheckGridSizeMultiple() == false)
            {
                this.GridSize_DistanceEdit.Focus();
                return false;
            }

            if (CheckMinRequiredPointsCount() == false)
            {
                this.MinRequired_NumericEdit.Focus();
                return false;
            }

            if (this.OutputSelected_RadioButton.Checked == true)
            {
                if (CheckRangeCoordinateFull(this.Range1_CoordinateEdit) == false)
                {
                    this.Range1_CoordinateEdit.Focus();
                    return false;
                }
                if (CheckRangeCoordinateFull(this.Range2_CoordinateEdit) == false)
                {
                    this.Range2_CoordinateEdit.Focus();
                    return false;
                }
                // The range is compared with the cloud only after both corners are defined; this
                // error and the focus go to the second editor.
                if (CheckSelectedRange(selectedPointCloud,
                    Range1_CoordinateEdit.Coordinate, Range2_CoordinateEdit.Coordinate) == false)
                {
                    this.Range2_CoordinateEdit.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Clears the editor's error, then rejects NaN or any value below the editor's MinValue
        /// with an invalid-value message and returns false. Otherwise it returns true. When the
        /// value is rounded, the trigger flag is off, so writing Value does not run this check
        /// again through the ValueChanged handler.
        /// </summary>
        private bool CheckMinRequiredPointsCount()
        {
            this.errorProvider.SetError(this.MinRequired_NumericEdit, "");

            double number = this.MinRequired_NumericEdit.Value; 
            
            if (double.IsNaN(number) == true || number < MinRequired_NumericEdit.MinValue)
            {
                this.errorProvider.SetError(this.MinRequired_NumericEdit, 
                    StrongTypedStringTable.PointCloudMeshReportCmd_InvalidValue);
                return false;
            }

            if (number % MinRequired_NumericEdit.MinValue != 0)
            {
                m_bTriggerValueChanged = false;

                this.MinRequired_NumericEdit.Value
                    = Math.Round(number);

                m_bTriggerValueChanged = true;
            }

            return true;
        }

        /// <summary>
        /// Checks one corner. If it is defined and a cursor view is found, the other editor is
        /// anchored on it with a rubber box cursor, so the other corner is picked as the opposite
        /// corner of a box. Projection-plane output is on only while the anchor coordinate is read.
        /// If the corner is invalid or no view is found, the other editor's anchor is cleared and
        /// its cursor goes back to a plain coordinate. The return value reflects only the corner
        /// check, not whether a view was found.
        /// </summary>
        private bool CheckRangeCoordinate(CoordinateEdit ce, CoordinateEdit other)
        {
            bool bValid = CheckRangeCoordinateFull(ce);

            if (bValid == true)
            {
                IViewSupportsCursor view = SelectEntityHelper.FindView();
                if (view != null)
                {
                    ce.ProjectionPlaneTransform_Output = true;
                    other.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(view, ce.Coordinate);
                    ce.ProjectionPlaneTransform_Output = false;
                    other.CursorStyle = Brimeto.Sdk.UI.CursorStyle.RubberBox;
                    return bValid;
                }
            }

            other.AnchorPoint = null;
            other.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Coordinate;
            return bValid;
        }

        /// <summary>
        /// A corner counts as entered only when it is defined and not one-dimensional; in that case
        /// the editor's error is cleared and true is returned.
        /// </summary>
        private bool CheckRangeCoordinateFull(CoordinateEdit ce)
        {
            Point3D point = ce.Coordinate;

            errorProvider.SetError(ce, "");

            if (point.IsUndefined == true || point.Is1D == true)
            {
                this.errorProvider.SetError(ce, StrongTypedStringTable.PointCloudMeshReportCmd_NoCoordinate);
            
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enables or disables both corner editors together. Disabling does not clear their values,
        /// and SaveParams ignores them while all data is output.
        /// </summary>
        private void EnableRangeGroup(bool enable)
        {
            this.Range1_CoordinateEdit.Enabled = enable;
            this.Range2_CoordinateEdit.Enabled = enable;
        }

        /// <summary>
        /// Rejects only a NaN grid size; anything below 0.1 is raised to 0.1 and the method still
        /// returns true. For example, 0.02 becomes 0.1 and 2.5 is left unchanged.
        /// </summary>
        private bool CheckGridSizeMultiple()
        {
            this.errorProvider.SetError(GridSize_DistanceEdit, "");

            double gridSize = this.GridSize_DistanceEdit.Distance;
            if (double.IsNaN(gridSize) == true)
            {
                this.errorProvider.SetError(GridSize_DistanceEdit, 
                    StrongTypedStringTable.PointCloudMeshReportCmd_InvalidGridSize);
                return false;
            }

            if (gridSize < ACCURACY_POINT_CLOUD_DIMENSION)
            {
                this.GridSize_DistanceEdit.SetDistance(ACCURACY_POINT_CLOUD_DIMENSION, m_project);
            }

            return true;
        }
	
		/// <summary>
		/// Cancels any collapse of a group whose expansion indicator is not explicitly True; the
		/// settings group sets it to False, so it always stays open.
		/// </summary>
		private void ultraExplorerBar_GroupCollapsing( object sender, CancelableGroupEventArgs e )
		{
			if( e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True )
			{
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Rejects a range narrower than half a grid cell in X or Y, then rejects a range that lies
		/// wholly outside the cloud's bounding box on either axis; every error goes on the second
		/// editor. With grid size 3, corners (0,0) and (1,10) fail because the X width 1 is below
		/// 1.5.
		/// </summary>
		private bool CheckSelectedRange(IPointCloudRegion pcr, Point3D range1, Point3D range2)
		{
            double gridSize = this.GridSize_DistanceEdit.Distance;

            if (Math.Abs(range1.X - range2.X) < gridSize / 2.0 || Math.Abs(range1.Y - range2.Y) < gridSize / 2.0)
            {
                this.errorProvider.SetError(this.Range2_CoordinateEdit,
                    StrongTypedStringTable.PointCloudMeshReportCmd_RangeIsTooSmall);

                return false;
            }

            Rectangle3D box = pcr.Integration.BoundingBox;
            Point3D pointOrigin = box.Origin;

            if (pointOrigin.X >= Math.Max(range1.X, range2.X))
            {
                this.errorProvider.SetError(this.Range2_CoordinateEdit,
                    StrongTypedStringTable.PointCloudMeshReportCmd_NotPointCloudInRange);
            
                return false;
            }                

            // On X the cloud spans Origin.X to Origin.X plus SizeX. The range misses it when the
            // cloud starts at or after the range's larger X, or ends at or before its smaller X. A
            // box from 5 to 15 and corners at X 0 and 4 fail, since 5 >= 4; touching edges count
            // as outside.
            if (pointOrigin.X + box.SizeX <= Math.Min(range1.X, range2.X))
            {
                this.errorProvider.SetError(this.Range2_CoordinateEdit,
                    StrongTypedStringTable.PointCloudMeshReportCmd_NotPointCloudInRange);

                return false;
            }

            // Y is tested the same way with Origin.Y and SizeY.
            if (pointOrigin.Y >= Math.Max(range1.Y, range2.Y))
            {
                this.errorProvider.SetError(this.Range2_CoordinateEdit,
                    StrongTypedStringTable.PointCloudMeshReportCmd_NotPointCloudInRange);

                return false;
            }

            if (pointOrigin.Y + box.SizeY <= Math.Min(range1.Y, range2.Y))
            {
                this.errorProvider.SetError(this.Range2_CoordinateEdit,
                    StrongTypedStringTable.PointCloudMeshReportCmd_NotPointCloudInRange);

                return false;
            }

            return true;
		}

		#endregion
    }
}
