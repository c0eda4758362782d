/*
 * A docked WinForms command panel that computes the volume between selected points, polylines, 3D
 * models or point-cloud data and a horizontal plane. It previews the resulting grid as overlay
 * geometry, and on OK stores it as a new GridVolume in the project's world view.
 * DoVolumeComputationHandler checks the inputs, runs VolumeComputation, shows the totals and draws
 * the overlay under volumeGridOverlayGuid. OKButtonHandler computes first if no result exists,
 * saves any changed display options, adds the member inside a transaction and closes. The shared
 * field volumeResults is null whenever there is no usable result, and the display-option handlers
 * redraw only when it is set. OnEnter pushes mouse-selection handlers that OnLeave removes and
 * disposes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.DiskIO;
using Brimeto.Sde;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;
using VolumeComputation = Brimeto.Vce.Scanning.VolumeComputation;
using SelectionContextMenuHandler = Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler;
using Appearance = Infragistics.Win.Appearance;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class VolumeComputationCmdUI : ScanningCommandUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private Label labelVolumeCaption;
        private Label labelValue;
        private DistanceEdit distanceCellSize;
        private Label labelCellSize;
        private TextBox textVolume;
        private Label labelName;
        private Label labelPlan;
        private ElevationEdit maxZDA;
        private MemberSelection memberSelect;
        private TextBox textVolumeName;
        private StatusProvider _statusProvider;
        /// <summary>
        /// Last usable computation result. It is cleared at the start of every computation and
        /// again when the grid is too small, so a non-null value always matches the inputs that
        /// produced it.
        /// </summary>
        private VolumeComputation.GridVolumeResults volumeResults;
        private CheckBox edgesCheck;
        /// <summary>
        /// Key of the preview overlay, shared by every AddOverlayGeometry and RemoveOverlayGeometry
        /// call so that each redraw and cleanup targets the same overlay.
        /// </summary>
        private Guid volumeGridOverlayGuid;
        private TextBox textVolumeAbove;
        private Label labelVolumeUp;
        private TextBox textVolumeBelow;
        private Label labelVolumeDown;
        private ComboBox comboColorMap;
        private Label labelColorMap;
        private ComboBox comboRenderMethod;
        private UltraExplorerBar ultraExplorerBar1;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private TableLayoutPanel tableLayoutPanel2;
        private UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private TableLayoutPanel tableLayoutPanel3;
        private Button OKToolbarButton;
        private Label labelInstructions;
        /// <summary>
        /// Exists only between OnEnter and OnLeave; OnLeave disposes it and sets it back to null.
        /// </summary>
        private SelectWithMousePolicy mouseSelectionHandler;

        public VolumeComputationCmdUI(VolumeComputationCmd cmd) : base(cmd)
        {
            InitializeComponent();

            // In the designer, or without an initialised office and open project, the panel keeps
            // its designer defaults. The default name, saved options, unit subscription and
            // overlay key are then left unset.
            if (DesignMode)
                return;

            if (!BrimetoOffice.Initialized)
                return;

            if (BrimetoOffice.TheOffice.CurrentProject == null)
                return;

            var worldView = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            // Create default name
            int num = 0;
            string volumeName = Resources.VolumeGridNameBase;
            // Tries the base name first, then appends a counter and ")". For example, if the base
            // name and its "1)" form are both taken, the loop stops at the base name followed by
            // "2)".
            while (ICollectionHelpers.IsUniqueNameInImitationCategory(volumeName, ImitationTypeCategories.None, null, worldView) == false)
            {
                num = num + 1;
                volumeName = Resources.VolumeGridNameBase + num + ")";
            }

            ((Volume)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Volume).UnitChangeEvent += AppUnits_UnitChangeEvent;

            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // The limits repeat the designer's 0.01 to 1000 US-survey range. SetDistance then
            // loads the cell size that OKButtonHandler last saved.
            this.distanceCellSize.DistanceMin = new Linear(LinearType.USSurvey, 0.01);
            this.distanceCellSize.DistanceMax = new Linear(LinearType.USSurvey, 1000);
            this.distanceCellSize.SetDistance(InputSettings.GridVolumeCellSize, project);

            // Populate default starting name
            this.textVolumeName.Text = volumeName;

            //Set the values from the Options
            if (InputSettings.GridVolumeColorMap == GridVolumeColorMap.BlueGreenRed)
                this.comboColorMap.SelectedIndex = 0;
            else
                this.comboColorMap.SelectedIndex = 1;
            // Combo index 0 maps to Mesh, and any other index to Postcard; the color map above
            // uses 0 for BlueGreenRed. OKButtonHandler, DoVolumeComputationHandler and
            // RefreshOverlay use the same mapping, so they must follow the combo item order.
            // Setting SelectedIndex or Checked here raises the change handlers, but they do
            // nothing while volumeResults is null.
            if (InputSettings.GridVolumeRenderingType == GridVolumeRenderingType.Mesh)
                this.comboRenderMethod.SelectedIndex = 0;
            else
                this.comboRenderMethod.SelectedIndex = 1;
            this.edgesCheck.Checked = InputSettings.GridVolumeDisplayEdges;

            // create right-click handler for features button that disables unwanted functions
            var rightClickHandler = new SelectionContextMenuHandler
                                        {ExcludedCommands = "PropertyEditFeatureCmd"};
            this.memberSelect.ButtonContextMenu = rightClickHandler;

            // A fresh key per panel instance, so each instance adds and removes only its own
            // overlay.
            this.volumeGridOverlayGuid = Guid.NewGuid();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removes the preview so it does not outlive the panel, and detaches the unit handler
            // so the project's Volume unit stops calling into a disposed panel. The project null
            // check guards the case where no project is open any more.
            if (disposing)
            {
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.volumeGridOverlayGuid);

                if (BrimetoOffice.TheOffice.CurrentProject != null)
                    ((Volume)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Volume).UnitChangeEvent -= AppUnits_UnitChangeEvent;

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated code
        /// <summary>
        /// Besides the layout, this wires Cancel to CancelButtonHandler, Ok to OKButtonHandler and
        /// OKToolbarButton to DoVolumeComputationHandler. OKToolbarButton is also the AcceptButton,
        /// so Enter recomputes instead of finishing. The check box and both combos redraw the
        /// overlay when changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Appearance appearance1 = new Appearance();
            UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VolumeComputationCmdUI));
            this.ultraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.distanceCellSize = new DistanceEdit();
            this._statusProvider = new StatusProvider(this.components);
            this.memberSelect = new MemberSelection();
            this.labelValue = new Label();
            this.maxZDA = new ElevationEdit();
            this.labelCellSize = new Label();
            this.labelVolumeCaption = new Label();
            this.textVolumeName = new TextBox();
            this.labelPlan = new Label();
            this.ultraExplorerBarContainerControl2 = new UltraExplorerBarContainerControl();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.edgesCheck = new CheckBox();
            this.comboRenderMethod = new ComboBox();
            this.labelInstructions = new Label();
            this.labelColorMap = new Label();
            this.comboColorMap = new ComboBox();
            this.ultraExplorerBarContainerControl3 = new UltraExplorerBarContainerControl();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.textVolumeBelow = new TextBox();
            this.labelName = new Label();
            this.labelVolumeUp = new Label();
            this.textVolume = new TextBox();
            this.textVolumeAbove = new TextBox();
            this.labelVolumeDown = new Label();
            this.ultraExplorerBar1 = new UltraExplorerBar();
            this.OKToolbarButton = new Button();
            this.ButtonPanel.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.OKToolbarButton);
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.OKToolbarButton, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.CancelButtonHandler);
            // 
            // OK
            // 
            resources.ApplyResources(this.Ok, "OK");
            this.Ok.Click += new System.EventHandler(this.OKButtonHandler);
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.distanceCellSize, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.memberSelect, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelValue, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.maxZDA, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelCellSize, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelVolumeCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textVolumeName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPlan, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // distanceCellSize
            // 
            this.distanceCellSize.AutoTabInGrid = false;
            this.distanceCellSize.BackColor = System.Drawing.Color.Transparent;
            this.distanceCellSize.CursorStyle = CursorStyle.Crosshair;
            this.distanceCellSize.DistanceMax = new Linear(LinearType.USSurvey, 1000D);
            this.distanceCellSize.DistanceMin = new Linear(LinearType.USSurvey, 0.01D);
            resources.ApplyResources(this.distanceCellSize, "distanceCellSize");
            this.distanceCellSize.Name = "distanceCellSize";
            this.distanceCellSize.ShowCircleCursor = false;
            this.distanceCellSize.StatusProvider = this._statusProvider;
            this.distanceCellSize.TabsNeeded = 0;
            // 
            // _statusProvider
            // 
            this._statusProvider.ContainerControl = this;
            // 
            // memberSelect
            // 
            this.memberSelect.AssumeCtrlAtStart = false;
            this.memberSelect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.memberSelect, "memberSelect");
            this.memberSelect.Name = "memberSelect";
            // 
            // labelValue
            // 
            resources.ApplyResources(this.labelValue, "labelValue");
            this.labelValue.Name = "labelValue";
            // 
            // maxZDA
            // 
            this.maxZDA.AutoTabInGrid = false;
            this.maxZDA.BackColor = System.Drawing.Color.Transparent;
            this.maxZDA.CursorStyle = CursorStyle.Crosshair;
            resources.ApplyResources(this.maxZDA, "maxZDA");
            this.maxZDA.FormatProperty.SingleRevolutionMode = 2;
            this.maxZDA.Name = "maxZDA";
            this.maxZDA.TabsNeeded = 0;
            // 
            // labelCellSize
            // 
            resources.ApplyResources(this.labelCellSize, "labelCellSize");
            this.labelCellSize.Name = "labelCellSize";
            // 
            // labelVolumeCaption
            // 
            resources.ApplyResources(this.labelVolumeCaption, "labelVolumeCaption");
            this.labelVolumeCaption.Name = "labelVolumeCaption";
            // 
            // textVolumeName
            // 
            resources.ApplyResources(this.textVolumeName, "textVolumeName");
            this.textVolumeName.Name = "textVolumeName";
            // 
            // labelPlan
            // 
            resources.ApplyResources(this.labelPlan, "labelPlan");
            this.labelPlan.Name = "labelPlan";
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.edgesCheck, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.comboRenderMethod, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelInstructions, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelColorMap, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.comboColorMap, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // edgesCheck
            // 
            resources.ApplyResources(this.edgesCheck, "edgesCheck");
            this.edgesCheck.Name = "edgesCheck";
            this.edgesCheck.UseVisualStyleBackColor = true;
            this.edgesCheck.CheckStateChanged += new System.EventHandler(this.EdgesChangeEvent);
            // 
            // comboRenderMethod
            // 
            resources.ApplyResources(this.comboRenderMethod, "comboRenderMethod");
            this.comboRenderMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRenderMethod.FormattingEnabled = true;
            this.comboRenderMethod.Items.AddRange(new object[] {
            resources.GetString("comboRenderMethod.Items"),
            resources.GetString("comboRenderMethod.Items1")});
            this.comboRenderMethod.Name = "comboRenderMethod";
            this.comboRenderMethod.SelectedIndexChanged += new System.EventHandler(this.RenderChangeEvent);
            // 
            // labelInstructions
            // 
            resources.ApplyResources(this.labelInstructions, "labelInstructions");
            this.labelInstructions.Name = "labelInstructions";
            // 
            // labelColorMap
            // 
            resources.ApplyResources(this.labelColorMap, "labelColorMap");
            this.labelColorMap.Name = "labelColorMap";
            // 
            // comboColorMap
            // 
            resources.ApplyResources(this.comboColorMap, "comboColorMap");
            this.comboColorMap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboColorMap.FormattingEnabled = true;
            this.comboColorMap.Items.AddRange(new object[] {
            resources.GetString("comboColorMap.Items"),
            resources.GetString("comboColorMap.Items1")});
            this.comboColorMap.Name = "comboColorMap";
            this.comboColorMap.SelectedIndexChanged += new System.EventHandler(this.CmChangeEvent);
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.ultraExplorerBarContainerControl3, "ultraExplorerBarContainerControl3");
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.textVolumeBelow, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelVolumeUp, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.textVolume, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.textVolumeAbove, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelVolumeDown, 0, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // textVolumeBelow
            // 
            resources.ApplyResources(this.textVolumeBelow, "textVolumeBelow");
            this.textVolumeBelow.Name = "textVolumeBelow";
            this.textVolumeBelow.TabStop = false;
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // labelVolumeUp
            // 
            resources.ApplyResources(this.labelVolumeUp, "labelVolumeUp");
            this.labelVolumeUp.Name = "labelVolumeUp";
            // 
            // textVolume
            // 
            resources.ApplyResources(this.textVolume, "textVolume");
            this.textVolume.Name = "textVolume";
            this.textVolume.TabStop = false;
            // 
            // textVolumeAbove
            // 
            resources.ApplyResources(this.textVolumeAbove, "textVolumeAbove");
            this.textVolumeAbove.Name = "textVolumeAbove";
            this.textVolumeAbove.TabStop = false;
            // 
            // labelVolumeDown
            // 
            resources.ApplyResources(this.labelVolumeDown, "labelVolumeDown");
            this.labelVolumeDown.Name = "labelVolumeDown";
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.AcceptsFocus = DefaultableBoolean.False;
            this.ultraExplorerBar1.AnimationEnabled = false;
            appearance1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExplorerBar1.Appearance = appearance1;
            this.ultraExplorerBar1.BorderStyle = UIElementBorderStyle.None;
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl3);
            resources.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 76;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 77;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 78;
            ultraExplorerBarGroup3.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            ultraExplorerBarGroup3.ForceApplyResources = "";
            this.ultraExplorerBar1.Groups.AddRange(new UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Left = 3;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Right = 3;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Top = 3;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar1.GroupSettings.Style = GroupStyle.ListView;
            this.ultraExplorerBar1.GroupSpacing = 4;
            this.ultraExplorerBar1.Margins.Bottom = 4;
            this.ultraExplorerBar1.Margins.Left = 4;
            this.ultraExplorerBar1.Margins.Right = 4;
            this.ultraExplorerBar1.Margins.Top = 4;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.TabStop = false;
            // 
            // OKToolbarButton
            // 
            resources.ApplyResources(this.OKToolbarButton, "OKToolbarButton");
            this.OKToolbarButton.BackColor = System.Drawing.SystemColors.Control;
            this.OKToolbarButton.Name = "OKToolbarButton";
            this.OKToolbarButton.UseVisualStyleBackColor = false;
            this.OKToolbarButton.Click += new System.EventHandler(this.DoVolumeComputationHandler);
            // 
            // VolumeComputationCmdUI
            // 
            this.AcceptButton = this.OKToolbarButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ultraExplorerBar1);
            this.Name = "VolumeComputationCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ultraExplorerBar1, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// If the computation fails validation or yields nothing, volumeResults stays null, nothing
        /// below runs and the panel stays open. The user sees the message or field error that
        /// DoVolumeComputationHandler produced.
        /// </summary>
        private void OKButtonHandler(object sender, System.EventArgs e)
        {
            // Compute volume if not set
            if (this.volumeResults == null)
            {
                DoVolumeComputationHandler(sender, System.EventArgs.Empty);
            }

            if (this.volumeResults != null)
            {
                Project actualProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                GridVolumeColorMap cm = GridVolumeColorMap.BlueGreenRed;
                if (this.comboColorMap.SelectedIndex != 0)
                    cm = GridVolumeColorMap.GreyWhite;
                GridVolumeRenderingType rm = GridVolumeRenderingType.Mesh;
                if (this.comboRenderMethod.SelectedIndex != 0)
                    rm = GridVolumeRenderingType.Postcard;
                // Collects whether any option changed, so SaveOptions runs at most once, and only
                // when something actually differs.
                bool needOptionsSaved = false;
                if (InputSettings.GridVolumeDisplayEdges != this.edgesCheck.Checked)
                {
                    InputSettings.GridVolumeDisplayEdges = this.edgesCheck.Checked;
                    OptionsManager.SetValue("GridVolumeDisplayEdges", this.edgesCheck.Checked);
                    needOptionsSaved = true;
                }
                // The grid size is converted from the project's linear unit to US survey before it
                // is compared with and stored as the saved cell-size option.
                var cellSize = actualProject.Units.Linear.Convert(volumeResults.GridSize, LinearType.USSurvey);
                
                if (InputSettings.GridVolumeCellSize != cellSize)
                {
                    OptionsManager.SetValue("InputSettings.GridVolumeCellSize", cellSize);
                    InputSettings.GridVolumeCellSize = cellSize;
                    needOptionsSaved = true;
                }
                if (InputSettings.GridVolumeColorMap != cm)
                {
                    InputSettings.GridVolumeColorMap = cm;
                    OptionsManager.SetValue("GridVolumeColorMap", (int)cm);
                    needOptionsSaved = true;
                }
                if (InputSettings.GridVolumeRenderingType != rm)
                {
                    InputSettings.GridVolumeRenderingType = rm;
                    OptionsManager.SetValue("GridVolumeRenderingType", (int)rm);
                    needOptionsSaved = true;
                }
                if (needOptionsSaved)
                {
                    OptionsManager.SaveOptions();
                }

                // The begin and end marks bracket the transacted creation, so adding the member is
                // recorded as one complex step labelled with the command caption.
                actualProject.TransactionManager.AddBeginMark(CommandGranularity.Complex,
                                                              base.Command.Caption);
                using (var collector = new TransactMethodCall(actualProject.TransactionCollector))
                {
                    string volumeName = this.textVolumeName.Text;
                    // An empty name box falls back to a fixed literal name instead of failing.
                    if (string.IsNullOrEmpty(volumeName))
                    {
                        volumeName = "TEST1";
                    }

                    var worldView =
                        actualProject.GetMemberContainer(MandatoryContainers.WorldView);
                    // The member is created in the world view by type GUID and sited there before
                    // it is named.
                    GridVolume volume = (GridVolume)worldView.Add(typeof (GridVolume).GUID);
                    volume.SetSite(worldView);
                    volume._Name = volumeName;
                    // When the stored Name differs from the requested text, the box is updated to
                    // show the name the member actually received.
                    if (!volumeName.Equals(volume.Name))
                    {
                        volumeName = volume.Name;
                        this.textVolumeName.Text = volumeName;
                    }

                    // Uses the color map, rendering type and edge choice current at OK time, which
                    // may differ from the ones used when the preview was drawn.
                    volume.SetProperties(cm, rm, edgesCheck.Checked,
                                                  volumeResults.GridSize,
                                                  volumeResults.Origin, volumeResults.xAxis, volumeResults.yAxis,
                                                  volumeResults.zAxis, volumeResults.GridValues, volumeResults.Volume);

                    collector.Commit();
                }
                actualProject.TransactionManager.AddEndMark(CommandGranularity.Complex);

                // Remove the overlay
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.volumeGridOverlayGuid);
                // The overlay is removed first, so the preview does not remain next to the stored
                // volume.
                CloseCommand();
            }
        }
        /// <summary>
        /// Leaves without creating a member or saving any options; only the preview is removed.
        /// </summary>
        private void CancelButtonHandler(object sender, System.EventArgs e)
        {
            // Remove the overlay
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.volumeGridOverlayGuid);

            CloseCommand();
        }
        /// <summary>
        /// Resets field errors, result boxes, the stored result and the overlay before validating,
        /// so a previous result never appears next to new inputs. Inputs are checked in this order:
        /// plane elevation, selection, cell size. The first failure marks and focuses its control
        /// and returns with volumeResults null.
        /// </summary>
        private void DoVolumeComputationHandler(object sender, System.EventArgs e)
        {
            //Clear the display first
            this._statusProvider.SetError(this.maxZDA, "");
            this._statusProvider.SetError(this.memberSelect, "");
            this._statusProvider.SetError(this.distanceCellSize, "");
            this.textVolume.Text = "";
            this.textVolumeAbove.Text = "";
            this.textVolumeBelow.Text = "";
            this.volumeResults = null;
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.volumeGridOverlayGuid);

            bool invalidInput = false;

            if (double.IsNaN(this.maxZDA.Elevation))
                invalidInput = true;

            if (invalidInput)
            {
                this._statusProvider.SetError(this.maxZDA, Resources.ResourceManager.GetString("VolumeCompPlaneInvalid"));
                this.maxZDA.Focus();
                return;
            }

            Project actualProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            // Counts everything selected. Unsupported member types are filtered out only later, in
            // the loop below.
            if (this.memberSelect.SelectedMembers(actualProject).Count < 1)
            {
                this._statusProvider.SetError(this.memberSelect, Resources.ResourceManager.GetString("VolumeCompNoSelection"));
                this.memberSelect.Focus();
                return;
            }
            if (Double.IsNaN(this.distanceCellSize.Distance))
            {
                // Shows the cell-size control's own status message rather than a fixed resource
                // string.
                _statusProvider.SetError(distanceCellSize, ((IEmbeddableControlBehaviorData)distanceCellSize.Data).StatusMessage);
                distanceCellSize.Focus();
                return;
            }

            bool needForTest = true;
            bool gridTooSmall = false;

            // The finally block releases the wait cursor even if the computation throws.
            var waitCursor = new PostWaitCursor();
            try
            {
                string volumeName = this.textVolumeName.Text;
                double plane = maxZDA.Elevation;
                double cellSize = this.distanceCellSize.Distance;
                // The x and y components stay 0; only the z component carries the plane elevation.
                var planePoint = new double[3];
                planePoint[2] = plane;
                var items = new List<ISnapIn>();
                // Keeps only points, polysegs, 3D models, point-cloud scans and point-cloud
                // regions. Any other selected member is skipped silently.
                foreach (ISnapIn resultitem in this.memberSelect.SelectedMembers(actualProject))
                {
                    if (!(resultitem is Brimeto.Vce.Coordinates.Point || resultitem is IPolyseg || resultitem is Model3D
                        || resultitem is PointCloudScan || resultitem is PointCloudRegion))
                        continue;

                    items.Add(resultitem);
                }

                this.volumeResults = null;
                Cloud[] volClouds = null;
                double[] algoInputs = null;

                // Fills volClouds and algoInputs through the ref parameters; the loop below then
                // reads the clouds it produced.
                VolumeComputation.RetrieveAlgoInputs(items.ToArray(), ref volClouds, ref algoInputs, cellSize, actualProject);
                // check whether any cloud holds points
                needForTest = false;
                foreach (var vc in volClouds)
                {
                    if(vc.PointCount > 0)
                    {
                        needForTest = true;
                        break;
                    }
                }
                // Computation is refused only when there are no algorithm inputs and every cloud
                // is empty. In that case invalidInput is set, no result is produced and an error
                // box follows.
                if ((algoInputs.Count() <= 0) && !needForTest)
                {
                    //We can't do this comparison
                    invalidInput = true;
                }
                else
                {
                    var calc = new VolumeComputation(
                        actualProject.ResolveService<ISegmentationManager>());
                    // The result may still be null, for example when nothing lies below the plane;
                    // the else branch further down reports that with a separate message.
                    this.volumeResults =
                        calc.ComputeVolumeAlgo(volClouds, algoInputs, planePoint, cellSize, volumeName,
                                               actualProject, InputSettings.SdeMaxPointsMeasureVolume);
                }
                //And clean up the references
                foreach (Cloud handle in volClouds)
                    handle.Dispose();
                GC.Collect();
            }
            finally
            {
                if (waitCursor != null)
                    waitCursor.Dispose();
            }

            // The total volume is always shown, but the above and below volumes and the overlay
            // need at least 3 grid cells. A 1×2 grid (2 cells) sets gridTooSmall and the result is
            // discarded, while a 1×3 or 2×2 grid passes.
            if (this.volumeResults != null)
            {
                //Change to the preferred units
                this.textVolume.Text = actualProject.Units.Volume.Format(volumeResults.Volume);

                // display volumes above and below if multiple points
                if (volumeResults.GridValues.Width * volumeResults.GridValues.Height >= 3)
                {
                    this.textVolumeAbove.Text = actualProject.Units.Volume.Format(volumeResults.VolumeAbove);
                    this.textVolumeBelow.Text = actualProject.Units.Volume.Format(volumeResults.VolumeBelow);

                    // Generate the overlay geometry
                    using (var overlayWaitCursor = new PostWaitCursor())
                    {
                        var cm = GridVolumeColorMap.BlueGreenRed;
                        if (this.comboColorMap.SelectedIndex != 0)
                            cm = GridVolumeColorMap.GreyWhite;
                        var rm = GridVolumeRenderingType.Mesh;
                        if (this.comboRenderMethod.SelectedIndex != 0)
                            rm = GridVolumeRenderingType.Postcard;
                        // The bag is keyed by the panel's overlay GUID and added to the plan, 3D
                        // and station views.
                        OverlayBag bag = new OverlayBag(this.volumeGridOverlayGuid);
                        bag.AddGridVolume(cm, rm, edgesCheck.Checked,
                                        this.volumeResults.Origin, this.volumeResults.xAxis, this.volumeResults.yAxis,
                                        this.volumeResults.zAxis, this.volumeResults.GridSize, this.volumeResults.GridValues.Width,
                                        this.volumeResults.GridValues.Height, this.volumeResults.GridValues.Values.ToArray());
                        try
                        {
                            Guid[] viewIDs = new Guid[]
                                                 {
                                                     DisplayWindow.HoopsPlanViewGUID, DisplayWindow.Hoops3DViewGUID,
                                                     DisplayWindow.HoopsStationViewGUID 
                                                 };
                            BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(viewIDs, bag);
                        }
                        catch (Exception)
                        {
                            // On any failure the overlay under this key is removed and the
                            // exception is swallowed, so the numbers stay displayed without a
                            // partial preview.
                            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.volumeGridOverlayGuid);
                        }
                    }
                }
                else
                    gridTooSmall = true;
            }
            else
            {
                // At this point invalidInput can only come from the empty-input check above,
                // because earlier validation failures have already returned.
                if (invalidInput)
                {
                    VceMessageBox.ShowError(Resources.ResourceManager.GetString("VolumeComputationFailed"), Resources.ResourceManager.GetString("VolumeComputationTitle"));
                }
                else
                {
                    VceMessageBox.Show(Resources.ResourceManager.GetString("NoSubsurfacePoints"), Resources.ResourceManager.GetString("VolumeComputationTitle"), MessageBoxButtons.OK);
                }
            }
            // Clearing the result here means OK will recompute instead of storing an undersized
            // grid, and later option toggles will not redraw the overlay.
            if (gridTooSmall)
            {
                this.volumeResults = null;
                VceMessageBox.Show(Resources.ResourceManager.GetString("NewVolumeInstruction"), Resources.ResourceManager.GetString("VolumeComputationTitle"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Each display-option handler redraws only when a result exists; otherwise it does
        /// nothing.
        /// </summary>
        private void EdgesChangeEvent(object sender, EventArgs e)
        {
            if (volumeResults != null)
                RefreshOverlay();
        }
        private void RenderChangeEvent(object sender, EventArgs e)
        {
            if (volumeResults != null)
                RefreshOverlay();
        }
        private void CmChangeEvent(object sender, EventArgs e)
        {
            if (volumeResults != null)
                RefreshOverlay();
        }
        /// <summary>
        /// Reformats all three volume boxes in the new unit from the stored result. The event
        /// argument itself is not used.
        /// </summary>
        private void AppUnits_UnitChangeEvent(object p1)
        {
            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            if (this.volumeResults != null)
            {
                this.textVolume.Text = project.Units.Volume.Format(volumeResults.Volume);
                this.textVolumeAbove.Text = project.Units.Volume.Format(volumeResults.VolumeAbove);
                this.textVolumeBelow.Text = project.Units.Volume.Format(volumeResults.VolumeBelow);
            }
        }

        public void ToolClick(Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the whole overlay bag from volumeResults with the current combo and check-box
        /// choices, under the same key. Callers must make sure volumeResults is not null.
        /// </summary>
        private void RefreshOverlay()
        {
            using (var waitCursor = new PostWaitCursor())
            {
                var cm = GridVolumeColorMap.BlueGreenRed;
                if (this.comboColorMap.SelectedIndex != 0)
                    cm = GridVolumeColorMap.GreyWhite;
                var rm = GridVolumeRenderingType.Mesh;
                if (this.comboRenderMethod.SelectedIndex != 0)
                    rm = GridVolumeRenderingType.Postcard;
                OverlayBag bag = new OverlayBag(this.volumeGridOverlayGuid);
                bag.AddGridVolume(cm, rm, edgesCheck.Checked,
                                this.volumeResults.Origin, this.volumeResults.xAxis, this.volumeResults.yAxis,
                                this.volumeResults.zAxis, this.volumeResults.GridSize, this.volumeResults.GridValues.Width,
                                this.volumeResults.GridValues.Height, this.volumeResults.GridValues.Values.ToArray());
                try
                {
                    Guid[] viewIDs = new Guid[]
                                                 {
                                                     DisplayWindow.HoopsPlanViewGUID, DisplayWindow.Hoops3DViewGUID,
                                                     DisplayWindow.HoopsStationViewGUID 
                                                 };
                    BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(viewIDs, bag);
                }
                catch (Exception)
                {
                    BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.volumeGridOverlayGuid);
                }
            }
        }

        /// <summary>
        /// A new selection policy is created on each entry, and its cursor, mouse-down and mouse-up
        /// handlers are pushed onto the gesture dispatcher.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            mouseSelectionHandler = new SelectWithMousePolicy(((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);
            GestureDispatcher.PushActiveShowCursorHandler(mouseSelectionHandler.ShowCursorHandler);
            GestureDispatcher.PushActiveMouseDownHandler(mouseSelectionHandler.MouseDownInView);
            GestureDispatcher.PushActiveMouseUpHandler(mouseSelectionHandler.MouseUpInView);
            GestureDispatcher.RedisplayCursor();
        }

        /// <summary>
        /// Removes the handlers in the reverse of their push order. The finally block disposes and
        /// clears the policy even if base.OnLeave or a removal throws.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            try
            {
                base.OnLeave(e);

                GestureDispatcher.RemoveActiveMouseUpHandler(this.mouseSelectionHandler.MouseUpInView);
                GestureDispatcher.RemoveActiveMouseDownHandler(this.mouseSelectionHandler.MouseDownInView);
                GestureDispatcher.RemoveActiveShowCursorHandler(this.mouseSelectionHandler.ShowCursorHandler);
                GestureDispatcher.RedisplayCursor();
            }
            finally
            {
                mouseSelectionHandler.Dispose();
                mouseSelectionHandler = null;
            }
        }
    }
}
