/*
 * Builds or extends a corridor template at one station from points the user enters on a
 * cross-section sheet. The user picks a corridor, one of the mapped cross sections shown in the
 * active sheet view, and a material level, then enters left and right point lists in two
 * CoordinateCtrl instances. Selecting a cross section derives the sheet scales, the pick point and
 * the profile elevation that seed both point controls. Ok validates the input and, inside one
 * transaction, either adds a new template at that station or removes that level's instructions on
 * the re-entered sides before chaining new instructions from the entered points. While the panel
 * is open, model, view, option and unit events rebuild the station and level lists, and overlay
 * highlights draw the pick point and both point chains on the matching sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;

using GARTEBEX.UI.Commands.Controls;

using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands.Corridor;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;

using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Command panel whose state is spread over the fields below: the selected corridor and cross
    /// section, the pick point and scales derived from that section, and the two side point
    /// controls that CreateTemplate reads when Ok is pressed.
    /// </summary>
    public class CreateCorridorTemplatefromCADSheetsCmdUI : HighlightingCommandUI
    {
        #region private define

        /// <summary>
        /// Keys under which SaveSettings stores the last corridor serial, mapped cross-section
        /// serial, level serial and the createEnable check state; LoadSettings reads them back when
        /// the panel loads.
        /// </summary>
        private const string DefaultCorridorSettingKey = "CreateCorridorTemplatefromCADSheets_DefaultCorridor";
        private const string DefaultStationSettingKey = "CreateCorridorTemplatefromCADSheets_DefaultStation";
        private const string DefaultMaterialSettingKey = "CreateCorridorTemplatefromCADSheets_DefaultMaterial";
        private const string DefaultReverseSettingKey = "CreateCorridorTemplatefromCADSheets_DefaultReverse";
        /// <summary>
        /// Prefixes handed to each CoordinateCtrl in OnLoad so the left and right controls keep
        /// their own saved settings apart.
        /// </summary>
        private const string LeftSettingPrefix = "Left_";
        private const string RightSettingPrefix = "Right_";

        /// <summary>
        /// Project captured once in the constructor; settings, transactions, units and the world
        /// view all come from it, and no other method in the class reassigns it.
        /// </summary>
        private Project mActiveProject = null;
        /// <summary>
        /// Corridor currently chosen in comboCorridor; while null, UpdateStationList disables the
        /// inputs and CheckInputData fails.
        /// </summary>
        private Corridor mActiveCorridor = null;
        /// <summary>
        /// Template being filled by CreateTemplate; RemoveLevelInstructions and CreateInstructions
        /// both work on it, so it must be set before either runs.
        /// </summary>
        private TemplateBase mTemplate = null;
        /// <summary>
        /// Cross section chosen in comboCorridorLevel; its Station decides which template
        /// CreateTemplate reuses or creates.
        /// </summary>
        private MappedCrossSection mCrossSection = null;

        /// <summary>
        /// Sheet container of the active view found by UpdateStationList; LoadHighlightBag draws
        /// only into views whose container has the same serial number.
        /// </summary>
        private ISnapIn mTargetContainer = null;
        /// <summary>
        /// Cross-section position on the sheet, set by UpdateCrossSectionInformation; while it is
        /// undefined no highlights are drawn and the centre points are not moved.
        /// </summary>
        private Point3D mPickPoint = Point3D.Undefined;

        /// <summary>
        /// Raised while the saved corridor is selected and while Ok builds the template;
        /// LoadHighlightBag and the input-method and mirroring handlers return early while it is
        /// set.
        /// </summary>
        private bool mIsUpdating = false;
        /// <summary>
        /// Elevation of the vertical alignment at the selected station, used as the base elevation
        /// of both point controls; it becomes NaN when the station cannot be located on the
        /// alignment.
        /// </summary>
        private double mProfileValue = 0;

        private ButtonTool buttonTool1;
        private CoordinateCtrl controlLeftPoints;
        private CoordinateCtrl controlRightPoints;

        /// <summary>
        /// Sheet scales of the selected cross section, starting at 1.0; drawing uses their
        /// reciprocals, so a section with horizontal scale 2 is drawn with a width factor of 0.5.
        /// </summary>
        private double mHorizontalScale = 1.0;
        private double mVerticalScale = 1.0;

        /// <summary>
        /// Guard flags so RegisterEvents and RegisterUnitEvents subscribe only once and the
        /// Unregister methods detach only what was attached.
        /// </summary>
        private bool mIsRegisteredEvents = false;
        private bool mIsRegisteredUnitEvents = false;

        private IContainer components;
        private UltraExplorerBarContainerControl buttonContainer;
        private CheckBox createEnable;
        private UltraExplorerBarContainerControl createContainer;
        private Label labelCorridor;
        private Label labelStationDistance;
        private ComboBoxEntityPicker comboCorridor;
        private Label labelMaterial;
        private UltraExplorerBar mainContainer;
        private TemplateLevelComboLocal mTemplateLevelCombo;
        private ComboBox comboCorridorLevel;
        private StatusProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;
        private TabControl tabControl;
        private TabPage tabPageLeft;
        private Panel panelLeft;
        private TabPage tabPageRight;
        private Panel panelRight;

        #endregion

        #region constructor
        public CreateCorridorTemplatefromCADSheetsCmdUI(ICommand command)
            : base(command)
        {
            InitializeComponent();

            // The project is taken from the office's current project at construction time, before
            // any control is loaded.
            this.mActiveProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            this.DoubleBuffered = true;

            // The extra toolbar button gets a key made of this command's key plus a fixed suffix;
            // ToolClick recognises its clicks by comparing against this key.
            this.buttonTool1 = new ButtonTool(base.Command.Key + "00");

            // The button borrows its caption and small image from the CreateFeatureLineCmdUI
            // command when the processor lists it; otherwise neither is set here.
            ICommand sampleLine = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList["CreateFeatureLineCmdUI"];
            if (sampleLine != null)
            {
                this.buttonTool1.SharedProps.Caption = sampleLine.CleanCaption();
                this.buttonTool1.SharedProps.AppearancesSmall.Appearance.Image = sampleLine.ImageSmall.ToBitmap(false);
            }

            // Clicks on this internal tool are handled in ToolClick, which launches
            // CreateFeatureLineCmdUI.
            base.Command.InternalTools = new ToolBase[] { this.buttonTool1 };
        }
        #endregion

        #region Override method
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only for an explicit dispose after the designer container was created;
            // highlights are hidden and the static and project-level subscriptions removed first,
            // since static events would otherwise keep this panel reachable.
            if (disposing && (this.components != null))
            {
                HideHighlightsIfTop();
                UnregisterEvents();
                UnregisterUnitEvents();

                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The coordinate controls are created here rather than in InitializeComponent, and
            // must exist before InitializeControl, UpdateInputRule and LoadSettings touch them.
            InitializeCoordinateControls();

            base.SuspendLayout();

            // Each side gets the project, its own settings prefix and its Side so the two controls
            // store and interpret their points independently.
            this.controlLeftPoints.InitializeControl(
                mActiveProject,
                LeftSettingPrefix,
                Side.Left);
            this.controlRightPoints.InitializeControl(
                mActiveProject,
                RightSettingPrefix,
                Side.Right);

            // Highlights are drawn per sheet view, and the right tab (index 1, because the tabs
            // are added left then right) starts selected.
            base.DisplayHighlightForEachSheet = true;
            this.tabControl.SelectedIndex = 1;

            // Order matters: the corridor picker fills mActiveCorridor, the level combo needs the
            // project, UpdateInputRule uses what is already selected, and LoadSettings may change
            // the corridor and rebuild the station list before the external events are subscribed.
            InitializeCorridorPicker();
            InitializeLevelCombo();
            UpdateInputRule();
            LoadSettings();
            RegisterEvents();
            RegisterUnitEvents();

            base.ResumeLayout();

            // Highlights are shown only when this command is the top command of the host.
            ShowHighlightsIfTop();
        }

        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            // Nothing is drawn unless a sheet view is active, a pick point exists, no update is
            // running, and the view being drawn belongs to the sheet container the station list
            // was built from.
            if (!(BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView is HoopsSheetView))
                return;

            if (this.mIsUpdating || this.mPickPoint.IsUndefined)
                return;

            ISnapIn container = ViewHelper.GetContainerForView(viewWindowBase) as ISnapIn;
            if (container == null ||
                this.mTargetContainer == null ||
                this.mTargetContainer.SerialNumber != container.SerialNumber)
            {
                return;
            }

            // The highlight colour is forced to orange before the base bag is loaded, and the bag
            // is fetched again afterwards so the markers below go into the bag returned for this
            // view.
            base.HighlightColor = Color.Orange;

            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);
            bag = base.GetOverlayBag(viewWindowBase);

            Color color = base.HighlightColor;
            int markerColor = color.ToArgb();
            // The pick point is stored in scaled form, so it is drawn with the reciprocal factors;
            // for example a vertical scale of 10 gives a height factor of 0.1.
            double widthFactor = 1.0 / this.mHorizontalScale;
            double heightFactor = 1.0 / this.mVerticalScale;

            bag.AddMarker(
                CoordinateCtrl.CreateAdjustedPoint(this.mPickPoint, widthFactor, heightFactor),
                GraphicMarkerTypes.CircleX,
                markerColor,
                string.Empty,
                markerColor,
                2.0,
                1.0);

            // Only the visible tab adds a selection overlay; its returned data, non-null only in
            // insert mode, is where both side polylines are split.
            CoordinateCtrl.InstructionData selectedData = null;
            if (this.tabControl.SelectedTab == this.tabPageLeft)
            {
                selectedData = LoadSelectionOverlay(ref bag, this.controlLeftPoints);
            }
            else if (this.tabControl.SelectedTab == this.tabPageRight)
            {
                selectedData = LoadSelectionOverlay(ref bag, this.controlRightPoints);
            }

            // Each side's chain is drawn as a polyline only when that side has entered points.
            if (this.controlLeftPoints.InstructionDataList.Count > 0)
            {
                LoadInstructionPolyline(ref bag, this.controlLeftPoints, selectedData);
            }
            if (this.controlRightPoints.InstructionDataList.Count > 0)
            {
                LoadInstructionPolyline(ref bag, this.controlRightPoints, selectedData);
            }
        }

        /// <summary>
        /// Designer-style layout: two explorer-bar groups, one holding the corridor, station and
        /// level pickers and one holding the createEnable box and the left and right tab pages,
        /// plus the Ok and Cancel wiring; group collapsing is cancelled by
        /// mainContainer_GroupCollapsing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateCorridorTemplatefromCADSheetsCmdUI));
            Infragistics.Win.Appearance appearance0 = new Infragistics.Win.Appearance();
            UltraExplorerBarGroup templateGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup createGroup = new UltraExplorerBarGroup();
            this.createContainer = new UltraExplorerBarContainerControl();
            this.comboCorridorLevel = new ComboBox();
            this.mTemplateLevelCombo = new TemplateLevelComboLocal();
            this.comboCorridor = new ComboBoxEntityPicker();
            this.labelMaterial = new Label();
            this.labelStationDistance = new Label();
            this.labelCorridor = new Label();
            this.buttonContainer = new UltraExplorerBarContainerControl();
            this.createEnable = new CheckBox();
            this.tabControl = new TabControl();
            this.tabPageLeft = new TabPage();
            this.panelLeft = new Panel();
            this.tabPageRight = new TabPage();
            this.panelRight = new Panel();
            this.mainContainer = new UltraExplorerBar();
            this.errorProvider = new StatusProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonPanel.SuspendLayout();
            this.createContainer.SuspendLayout();
            this.buttonContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageLeft.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.tabPageRight.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((ISupportInitialize)this.mainContainer).BeginInit();
            this.mainContainer.SuspendLayout();
            base.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new EventHandler(this.Ok_Click);
            // 
            // createContainer
            // 
            this.createContainer.Controls.Add(this.comboCorridorLevel);
            this.createContainer.Controls.Add(this.mTemplateLevelCombo);
            this.createContainer.Controls.Add(this.comboCorridor);
            this.createContainer.Controls.Add(this.labelMaterial);
            this.createContainer.Controls.Add(this.labelStationDistance);
            this.createContainer.Controls.Add(this.labelCorridor);
            resources.ApplyResources(this.createContainer, "createContainer");
            this.createContainer.Name = "createContainer";
            // 
            // comboCorridorLevel
            // 
            resources.ApplyResources(this.comboCorridorLevel, "comboCorridorLevel");
            this.comboCorridorLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCorridorLevel.FormattingEnabled = true;
            this.comboCorridorLevel.Name = "comboCorridorLevel";
            this.comboCorridorLevel.SelectedIndexChanged += new EventHandler(this.comboCorridorLevel_SelectedIndexChanged);
            // 
            // mTemplateLevelCombo
            // 
            resources.ApplyResources(this.mTemplateLevelCombo, "mTemplateLevelCombo");
            this.mTemplateLevelCombo.BackColor = Color.Transparent;
            this.mTemplateLevelCombo.Name = "mTemplateLevelCombo";
            this.mTemplateLevelCombo.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.mTemplateLevelCombo_ValueChanged);
            // 
            // comboCorridor
            // 
            resources.ApplyResources(this.comboCorridor, "comboCorridor");
            this.comboCorridor.BackColor = Color.Transparent;
            this.comboCorridor.CustomNewEntityText = null;
            this.comboCorridor.CustomNoEntityText = "";
            this.comboCorridor.Name = "comboCorridor";
            this.comboCorridor.UseSelectionEngine = true;
            this.comboCorridor.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.comboCorridor_ValueChanged);
            // 
            // labelMaterial
            // 
            resources.ApplyResources(this.labelMaterial, "labelMaterial");
            this.labelMaterial.BackColor = Color.Transparent;
            this.labelMaterial.Name = "labelMaterial";
            // 
            // labelStationDistance
            // 
            resources.ApplyResources(this.labelStationDistance, "labelStationDistance");
            this.labelStationDistance.BackColor = Color.Transparent;
            this.labelStationDistance.Name = "labelStationDistance";
            // 
            // labelCorridor
            // 
            resources.ApplyResources(this.labelCorridor, "labelCorridor");
            this.labelCorridor.BackColor = Color.Transparent;
            this.labelCorridor.Name = "labelCorridor";
            // 
            // buttonContainer
            // 
            resources.ApplyResources(this.buttonContainer, "buttonContainer");
            this.buttonContainer.Controls.Add(this.createEnable);
            this.buttonContainer.Controls.Add(this.tabControl);
            this.buttonContainer.Name = "buttonContainer";
            // 
            // createEnable
            // 
            resources.ApplyResources(this.createEnable, "createEnable");
            this.createEnable.BackColor = Color.Transparent;
            this.createEnable.Name = "createEnable";
            this.createEnable.UseVisualStyleBackColor = false;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageLeft);
            this.tabControl.Controls.Add(this.tabPageRight);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageLeft
            // 
            this.tabPageLeft.Controls.Add(this.panelLeft);
            resources.ApplyResources(this.tabPageLeft, "tabPageLeft");
            this.tabPageLeft.Name = "tabPageLeft";
            this.tabPageLeft.UseVisualStyleBackColor = true;
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // tabPageRight
            // 
            this.tabPageRight.Controls.Add(this.panelRight);
            resources.ApplyResources(this.tabPageRight, "tabPageRight");
            this.tabPageRight.Name = "tabPageRight";
            this.tabPageRight.UseVisualStyleBackColor = true;
            // 
            // panelRight
            // 
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            // 
            // mainContainer
            // 
            this.mainContainer.AcceptsFocus = DefaultableBoolean.False;
            this.mainContainer.AnimationEnabled = false;
            appearance0.Cursor = Cursors.Default;
            this.mainContainer.Appearance = appearance0;
            this.mainContainer.BorderStyle = UIElementBorderStyle.None;
            this.mainContainer.Controls.Add(this.createContainer);
            this.mainContainer.Controls.Add(this.buttonContainer);
            resources.ApplyResources(this.mainContainer, "mainContainer");
            templateGroup.Container = this.createContainer;
            templateGroup.Settings.ContainerHeight = 120;
            templateGroup.Settings.ItemAreaInnerMargins.Bottom = 3;
            templateGroup.Settings.ItemAreaInnerMargins.Left = 3;
            templateGroup.Settings.ItemAreaInnerMargins.Right = 3;
            templateGroup.Settings.ItemAreaInnerMargins.Top = 3;
            templateGroup.Settings.ItemAreaOuterMargins.Bottom = 0;
            templateGroup.Settings.ItemAreaOuterMargins.Left = 0;
            templateGroup.Settings.ItemAreaOuterMargins.Right = 0;
            templateGroup.Settings.ItemAreaOuterMargins.Top = 0;
            templateGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            templateGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(templateGroup, "templateGroup");
            templateGroup.ForceApplyResources = "";
            createGroup.Container = this.buttonContainer;
            createGroup.Settings.ContainerHeight = 300;
            createGroup.Settings.HeaderVisible = DefaultableBoolean.True;
            createGroup.Settings.ItemAreaInnerMargins.Bottom = 3;
            createGroup.Settings.ItemAreaInnerMargins.Left = 3;
            createGroup.Settings.ItemAreaInnerMargins.Right = 3;
            createGroup.Settings.ItemAreaInnerMargins.Top = 3;
            createGroup.Settings.ItemAreaOuterMargins.Bottom = 0;
            createGroup.Settings.ItemAreaOuterMargins.Left = 0;
            createGroup.Settings.ItemAreaOuterMargins.Right = 0;
            createGroup.Settings.ItemAreaOuterMargins.Top = 0;
            createGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            createGroup.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(createGroup, "createGroup");
            createGroup.ForceApplyResources = "";
            this.mainContainer.Groups.AddRange(new UltraExplorerBarGroup[] { templateGroup, createGroup });
            this.mainContainer.GroupSettings.ContainerHeight = 0x7a;
            this.mainContainer.GroupSettings.HeaderVisible = DefaultableBoolean.True;
            this.mainContainer.GroupSettings.ItemAreaInnerMargins.Bottom = 1;
            this.mainContainer.GroupSettings.ItemAreaInnerMargins.Left = 1;
            this.mainContainer.GroupSettings.ItemAreaInnerMargins.Right = 1;
            this.mainContainer.GroupSettings.ItemAreaInnerMargins.Top = 1;
            this.mainContainer.GroupSettings.ItemAreaOuterMargins.Bottom = 1;
            this.mainContainer.GroupSettings.ItemAreaOuterMargins.Left = 1;
            this.mainContainer.GroupSettings.ItemAreaOuterMargins.Right = 1;
            this.mainContainer.GroupSettings.ItemAreaOuterMargins.Top = 1;
            this.mainContainer.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.False;
            this.mainContainer.GroupSettings.Style = GroupStyle.ControlContainer;
            this.mainContainer.GroupSpacing = 4;
            this.mainContainer.Margins.Bottom = 4;
            this.mainContainer.Margins.Left = 4;
            this.mainContainer.Margins.Right = 4;
            this.mainContainer.Margins.Top = 4;
            this.mainContainer.Name = "mainContainer";
            this.mainContainer.ShowDefaultContextMenu = false;
            this.mainContainer.UseLargeGroupHeaderImages = DefaultableBoolean.False;
            this.mainContainer.GroupCollapsing += new GroupCollapsingEventHandler(this.mainContainer_GroupCollapsing);
            // 
            // CreateCorridorTemplatefromCADSheetsCmdUI
            // 
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.Disable;
            base.CancelButton = this.Cancel;
            base.Controls.Add(this.mainContainer);
            base.Name = "CreateCorridorTemplatefromCADSheet";
            base.Controls.SetChildIndex(this.ButtonPanel, 0);
            base.Controls.SetChildIndex(this.mainContainer, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)this.mainContainer).EndInit();
            this.mainContainer.ResumeLayout(false);
            this.createContainer.ResumeLayout(false);
            this.createContainer.PerformLayout();
            this.buttonContainer.ResumeLayout(false);
            this.buttonContainer.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageLeft.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.tabPageRight.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs a new instance of the CreateFeatureLineCmdUI command when the extra button is
        /// clicked; other tool keys are ignored, as is a command the processor cannot create.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs e)
        {
            if (e.Tool.Key == this.buttonTool1.Key)
            {
                IUiCommand command = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("CreateFeatureLineCmdUI");

                if (command != null)
                {
                    ((System.Windows.Input.ICommand)command).Execute(new object[0]);
                }
            }
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Builds both point controls and wires them to shared list-change and centre-point
        /// handlers plus per-side input-method and mirroring handlers, which copy state to the
        /// opposite side.
        /// </summary>
        private void InitializeCoordinateControls()
        {
            this.controlLeftPoints = new CoordinateCtrl();
            this.controlLeftPoints.AutoSize = true;
            this.controlLeftPoints.BackColor = Color.Transparent;
            this.controlLeftPoints.Dock = DockStyle.Fill;
            this.controlLeftPoints.Name = "controlLeftPoints";
            this.controlLeftPoints.CoordinateListChanged += new EventHandler(this.coordinateControl_CoordinateListChanged);
            this.controlLeftPoints.InvalidCenterPoint += new EventHandler(this.coordinateControl_InvalidCenterPoint);
            this.controlLeftPoints.InputMethodChanged += new EventHandler(this.controlLeftPoints_InputMethodChanged);
            this.controlLeftPoints.MirroringClicked += new EventHandler(this.controlLeftPoints_MirroringClicked);
            this.panelLeft.Controls.Add(this.controlLeftPoints);

            this.controlRightPoints = new CoordinateCtrl();
            this.controlRightPoints.AutoSize = true;
            this.controlRightPoints.BackColor = Color.Transparent;
            this.controlRightPoints.Dock = DockStyle.Fill;
            this.controlRightPoints.Name = "controlRightPoints";
            this.controlRightPoints.CoordinateListChanged += new EventHandler(this.coordinateControl_CoordinateListChanged);
            this.controlRightPoints.InvalidCenterPoint += new EventHandler(this.coordinateControl_InvalidCenterPoint);
            this.controlRightPoints.InputMethodChanged += new EventHandler(this.controlRightPoints_InputMethodChanged);
            this.controlRightPoints.MirroringClicked += new EventHandler(this.controlRightPoints_MirroringClicked);
            this.panelRight.Controls.Add(this.controlRightPoints);
        }

        private void InitializeCorridorPicker()
        {
            // The previous update flag is saved and restored rather than cleared, so a call made
            // during another update keeps that update's suppression.
            bool wasUpdating = this.mIsUpdating;
            this.mIsUpdating = true;

            // The picker cannot be left empty, follows model changes and added corridors, and
            // offers the create-corridor command for a new entry.
            this.comboCorridor.AllowNone = false;
            this.comboCorridor.AutoTab = true;
            this.comboCorridor.SetEntityType(typeof(Corridor), false);
            this.comboCorridor.RegisteredForModelEventsExceptAdded = true;
            this.comboCorridor.RegisteredForEntityAdded = true;
            this.comboCorridor.NewCmdCallback = new NewCmdDelegate(CreateCorridorCmd.RunThisCmd);
            this.comboCorridor.StatusProvider = new StatusProvider();
            // A shared helper chooses the initially selected corridor, which is then copied into
            // mActiveCorridor.
            Brimeto.Vce.UI.ConstructionCommands.Corridor.Helper.SetSelectIndexInCorridorEntityPicker(this.comboCorridor);

            this.mActiveCorridor = this.comboCorridor.SelectedEntity() as Corridor;

            this.mIsUpdating = wasUpdating;
        }

        private void InitializeLevelCombo()
        {
            if (this.mTemplateLevelCombo == null && this.mActiveProject != null)
                return;

            // Fills the level combo with the project's levels and gives it a status provider for
            // the messages CheckInputData sets on it.
            this.mTemplateLevelCombo.SetItem(this.mActiveProject);
            this.mTemplateLevelCombo.StatusProvider = new StatusProvider();
        }
        #endregion

        #region Station list
        /// <summary>
        /// Rebuilds the station combo from the mapped cross sections of the active corridor on the
        /// active sheet, keeping the current choice when possible. selectSerial forces a particular
        /// section; LoadSettings passes the saved one and other callers pass 0. Example: with
        /// sections 5, 9 and 12 listed and 9 selected, a rebuild with selectSerial 0 re-selects 9
        /// because its serial matches the remembered one; if 9 is gone, the section with the lowest
        /// station is chosen.
        /// </summary>
        private void UpdateStationList(uint selectSerial = 0)
        {
            uint serialNumber = 0;

            // The serial of the current selection is read before Items.Clear, which empties the
            // selection.
            MappedCrossSectionWrapper mappedWrapper = this.comboCorridorLevel.SelectedItem as MappedCrossSectionWrapper;
            if (mappedWrapper != null)
            {
                serialNumber = mappedWrapper.MappedCrossSectionData.SerialNumber;
            }

            HoopsSheetView sheetView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as HoopsSheetView;

            // Without a sheet view or without a corridor, the station combo, tabs and Ok are
            // disabled and an error is set on the station combo; the message differs between the
            // two cases.
            if ((sheetView == null) || (this.mActiveCorridor == null))
            {
                if (sheetView == null)
                {
                    this.errorProvider.SetError(this.comboCorridorLevel, StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_ActiveViewIsNotSheetView);
                }
                else
                {
                    this.errorProvider.SetError(this.comboCorridorLevel, StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_SheetViewNotTransformed);
                }

                this.comboCorridorLevel.Enabled = false;
                this.tabControl.Enabled = false;
                this.Ok.Enabled = false;

                return;
            }

            this.comboCorridorLevel.Enabled = true;

            this.comboCorridorLevel.Items.Clear();

            // Only sheets hosted in an ISnapIn container can be searched; otherwise the list stays
            // empty with no error message and mTargetContainer keeps its previous value.
            WorldView worldView = (WorldView)this.mActiveProject.GetMemberContainer(MandatoryContainers.WorldView);
            IMemberManagement container = ViewHelper.GetContainerForActiveView(true);

            if ((container == null) || !(container is ISnapIn))
                return;

            this.mTargetContainer = (ISnapIn)container;

            // Sections are matched on the corridor's horizontal and vertical alignment serials and
            // the target container, then sorted by station so the list reads in ascending order.
            MappedCrossSection[] mappedCrossSections = MappedCrossSection.FindMappedCrossSections(
                worldView,
                this.mActiveCorridor.HorizontalAlignmentSerialNumber,
                this.mActiveCorridor.VerticalAlignmentSerialNumber,
                this.mTargetContainer.SerialNumber);

            if (mappedCrossSections.Count() > 0)
            {
                mappedCrossSections = mappedCrossSections.OrderBy(x => x.Station).ToArray();
            }

            MappedCrossSectionWrapper selectedItem = null;

            foreach (MappedCrossSection section in mappedCrossSections)
            {
                // Each entry shows its station formatted with the project's station unit;
                // Station_UnitChangeEvent rebuilds the list so this text follows unit changes.
                string distance = ((Brimeto.Vce.Units.Station)this.mActiveProject.Units.Station).Format(section.Station).ToString();
                MappedCrossSectionWrapper wrapper = new MappedCrossSectionWrapper(section, distance);

                if (section.SerialNumber == serialNumber)
                {
                    selectedItem = wrapper;
                }

                // Setting SelectedIndex here raises comboCorridorLevel_SelectedIndexChanged, which
                // loads the section and re-enables the tabs and Ok.
                int index = this.comboCorridorLevel.Items.Add(wrapper);
                if (section.SerialNumber == selectSerial)
                {
                    this.comboCorridorLevel.SelectedIndex = index;
                }
            }

            // Fallback when selectSerial matched nothing: restore the remembered item, else pick
            // the first, which after sorting has the lowest station.
            if ((this.comboCorridorLevel.Items.Count > 0) && (this.comboCorridorLevel.SelectedIndex == -1))
            {
                if (selectedItem != null)
                {
                    this.comboCorridorLevel.SelectedItem = selectedItem;
                    return;
                }

                this.comboCorridorLevel.SelectedIndex = 0;
                return;
            }

            // Nothing can be selected here only when no cross section was found, so the tabs and
            // Ok are disabled.
            if (this.comboCorridorLevel.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.comboCorridorLevel, StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_SheetViewNotTransformed);

                this.tabControl.Enabled = false;
                this.Ok.Enabled = false;
            }
        }

        private void UpdateCrossSectionInformation()
        {
            // Derives scales, pick point and profile elevation from mCrossSection. It returns
            // early without touching the pick point or elevation when the corridor's site manages
            // no members or no section is set; the scales are already updated when it stops
            // because the site has no ProfileView under the corridor's horizontal alignment serial
            // or that view holds no matching VerticalAlignment.
            IMemberManagement site = this.mActiveCorridor.GetSite() as IMemberManagement;

            if (site == null || this.mCrossSection == null)
                return;

            // Earlier status messages are cleared now that a section is in place.
            this.comboCorridor.StatusMessage = string.Empty;

            this.errorProvider.SetError(this.comboCorridorLevel, string.Empty);

            this.mHorizontalScale = this.mCrossSection.HorizontalScale;
            this.mVerticalScale = this.mCrossSection.VerticalScale;
            // Both point controls receive the section's sheet scales.
            this.controlLeftPoints.SetScale(this.mHorizontalScale, this.mVerticalScale);
            this.controlRightPoints.SetScale(this.mHorizontalScale, this.mVerticalScale);

            Point3D pointOnSheet = this.mCrossSection.PositionOnSheet;

            ProfileView profileView = site.Lookup(this.mActiveCorridor.HorizontalAlignmentSerialNumber) as ProfileView;

            if (profileView == null)
                return;

            double valueOnGround = Double.NaN;

            VerticalAlignment verticalAlignment = profileView.Lookup(this.mActiveCorridor.VerticalAlignmentSerialNumber) as VerticalAlignment;

            if (verticalAlignment == null)
                return;

            // The Boolean result is ignored; on failure valueOnGround stays NaN and that NaN
            // becomes the base elevation.
            GetElevationFromStation(verticalAlignment, this.mCrossSection.Station, out valueOnGround);

            this.mProfileValue = valueOnGround;

            // The sheet position is combined with the scales themselves here, while
            // LoadHighlightBag and the overlay methods pass 1/scale when drawing.
            this.mPickPoint =
                CoordinateCtrl.CreateAdjustedPoint(
                    pointOnSheet,
                    this.mHorizontalScale,
                    this.mVerticalScale);
        }

        /// <summary>
        /// Locates the station along the alignment's computed poly segment and returns the Y of the
        /// located point as the elevation; the elevation is NaN and the result false when the
        /// alignment is null or the station cannot be located.
        /// </summary>
        private bool GetElevationFromStation(VerticalAlignment alignment, double station, out double elevation)
        {
            elevation = Double.NaN;

            if (alignment == null)
            {
                elevation = Double.NaN;
                return false;
            }

            Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment;
            Point3D point;
            bool isOnSegment;

            if (alignment.ComputePolySeg().LocateX(
                new Point3D(station, 2.0),
                out segment,
                out point,
                out isOnSegment) == false)
            {
                return false;
            }

            elevation = point.Y;

            return true;
        }
        #endregion

        #region Settings
        private void LoadSettings()
        {
            if (mActiveProject == null)
                return;

            ConstructionCommandsSettings settings =
                ConstructionCommandsSettings.ProvideObject(mActiveProject);

            // A saved corridor serial is applied only when the project reports that it contains
            // it; otherwise the picker keeps its initial choice.
            uint corridorSerial = settings.GetUInt32(DefaultCorridorSettingKey, 0);

            if (this.mActiveProject.Contains(corridorSerial) == true)
            {
                // The update flag is raised while the picker changes selection, and
                // mActiveCorridor is taken from the picker afterwards.
                bool wasUpdating = this.mIsUpdating;
                this.mIsUpdating = true;

                this.comboCorridor.SelectBySerialNumber(corridorSerial);
                this.mActiveCorridor = this.comboCorridor.SelectedEntity() as Corridor;

                this.mIsUpdating = wasUpdating;
            }

            // The saved station serial becomes the forced selection; when it is not among the
            // listed sections the usual fallback applies.
            uint stationSerial = settings.GetUInt32(DefaultStationSettingKey, 0);
            UpdateStationList(stationSerial);

            // A zero level serial means nothing was saved, so the level combo keeps its state.
            uint levelSerial = settings.GetUInt32(DefaultMaterialSettingKey, 0);
            if (levelSerial != 0)
            {
                this.mTemplateLevelCombo.SelectByLevelSerial(levelSerial);
            }

            // The createEnable box restores its last state, false by default; CreateInstructions
            // copies it into each point's Reverse flag.
            this.createEnable.Checked = settings.GetBoolean(DefaultReverseSettingKey, false);
        }

        /// <summary>
        /// Called from CreateTemplate inside the open transaction, so settings are written only on
        /// Ok after validation; the station serial is skipped when no section is selected, while
        /// the corridor and level serials are written even when they are 0.
        /// </summary>
        private void SaveSettings()
        {
            if (this.mActiveProject == null)
                return;

            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(this.mActiveProject);

            settings.SetUInt32(DefaultCorridorSettingKey, this.comboCorridor.SelectedSerialNumber());

            MappedCrossSectionWrapper wrapper = this.comboCorridorLevel.SelectedItem as MappedCrossSectionWrapper;
            if (wrapper != null)
            {
                settings.SetUInt32(DefaultStationSettingKey, wrapper.MappedCrossSectionData.SerialNumber);
            }

            settings.SetUInt32(DefaultMaterialSettingKey, this.mTemplateLevelCombo.SelectedLevelSerial);

            settings.SetBoolean(DefaultReverseSettingKey, this.createEnable.Checked);

            this.controlLeftPoints.SaveSetting();
            this.controlRightPoints.SaveSetting();
        }
        #endregion

        #region Create Template
        private void CreateTemplate()
        {
            this.mTemplate = null;

            ITransactionControl transactionManager = this.mActiveProject.TransactionManager;
            // Begin and end marks under the command name bracket the transacted work, and Commit
            // is reached only when every step before it succeeds.
            transactionManager.AddBeginMark(CommandGranularity.Command, StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_CommandName);

            // Computed before any template change; when both sides start at the same point, the
            // right chain hangs off the left chain's root instead of its own first point.
            bool isSameStartPoint = HasSameStartPoint();

            using (TransactMethodCall transaction = new TransactMethodCall(transactionManager))
            {
                // An existing template is reused only when its station equals the section station
                // exactly, by double equality.
                this.mTemplate = this.mActiveCorridor.FirstOrDefault(template => template.StationDistance == this.mCrossSection.Station);

                InstructionBase leftReference = null;
                InstructionBase rightReference = null;

                if (this.mTemplate != null)
                {
                    // For a reused template, each side's root is the topmost instruction reached
                    // by following references up from that side's instructions on the selected
                    // level.
                    leftReference = GetRootNode(this.mTemplate, Side.Left);
                    rightReference = GetRootNode(this.mTemplate, Side.Right);

                    // Only sides that received new points lose their existing level instructions;
                    // RemoveLevelInstructions hands the root back only when it matches the single
                    // entered side's first point, and null otherwise.
                    if (this.controlLeftPoints.InstructionDataList.Count > 0)
                    {
                        leftReference = RemoveLevelInstructions(this.mTemplateLevelCombo.SelectedLevelSerial, leftReference, Side.Left);
                    }
                    if (this.controlRightPoints.InstructionDataList.Count > 0)
                    {
                        rightReference = RemoveLevelInstructions(this.mTemplateLevelCombo.SelectedLevelSerial, rightReference, Side.Right);
                    }

                    // If one side's root is gone but the other side's root equals this side's
                    // first entered point, both sides share that root so the new chain continues
                    // from the existing centre.
                    if (leftReference == null && rightReference != null &&
                        IsSameInstruction(rightReference, this.controlLeftPoints.InstructionDataList.FirstOrDefault()))
                    {
                        leftReference = rightReference;
                    }
                    else if (leftReference != null && rightReference == null &&
                        IsSameInstruction(leftReference, this.controlRightPoints.InstructionDataList.FirstOrDefault()))
                    {
                        rightReference = leftReference;
                    }
                }
                else
                {
                    // Otherwise a new unnamed template is added at the section's station.
                    this.mTemplate = this.mActiveCorridor.AddTemplate("", this.mCrossSection.Station);
                }

                // The left chain is built first; its return value is its root or the reused
                // reference, which the right chain uses when both sides share a start point.
                IVirtualTemplateNode lastValue = CreateInstructions(this.controlLeftPoints.InstructionDataList, leftReference as IVirtualTemplateNode);

                if (isSameStartPoint)
                {
                    CreateInstructions(this.controlRightPoints.InstructionDataList, lastValue);
                }
                else
                {
                    CreateInstructions(this.controlRightPoints.InstructionDataList, rightReference as IVirtualTemplateNode);
                }

                // Settings are saved before Commit, inside the same transaction scope.
                SaveSettings();
                transaction.Commit();
            }

            transactionManager.AddEndMark(CommandGranularity.Command);
        }

        /// <summary>
        /// True only when both sides have points and their first entries match in 2D position,
        /// instruction type and delta-elevation flag; for example, two absolute offset-elevation
        /// points at the same place share a start, while the same place entered once as delta and
        /// once as absolute does not.
        /// </summary>
        private bool HasSameStartPoint()
        {
            if (this.controlRightPoints.InstructionDataList.Count == 0 ||
                this.controlLeftPoints.InstructionDataList.Count == 0)
            {
                return false;
            }

            CoordinateCtrl.InstructionData rightData = this.controlRightPoints.InstructionDataList[0];
            CoordinateCtrl.InstructionData leftData = this.controlLeftPoints.InstructionDataList[0];

            if (!CoordinateCtrl.IsSame2DPoint(rightData.Point, leftData.Point))
                return false;

            if (rightData.InstructionType != leftData.InstructionType)
                return false;

            return rightData.IsDelata == leftData.IsDelata;
        }

        /// <summary>
        /// Clears the selected level from one side of mTemplate before new points for that side are
        /// added, and decides whether that side's root centerNode survives. It returns null at once
        /// when the template has no instruction on that level.
        /// </summary>
        private InstructionBase RemoveLevelInstructions(uint levelSerial, InstructionBase centerNode, Side side)
        {
            if (this.mTemplate == null || !IsContainLevel(this.mTemplate, levelSerial))
                return null;

            List<InstructionBase> removeTarget = new List<InstructionBase>();
            CoordinateCtrl.InstructionData firstData = null;

            // firstData is set only when exactly one side has entered points; with both sides
            // filled it stays null and the centre node is never handed back.
            if (this.controlRightPoints.InstructionDataList.Count > 0 &&
                this.controlLeftPoints.InstructionDataList.Count == 0)
            {
                firstData = this.controlRightPoints.InstructionDataList[0];
            }
            else if (this.controlRightPoints.InstructionDataList.Count == 0 &&
                this.controlLeftPoints.InstructionDataList.Count > 0)
            {
                firstData = this.controlLeftPoints.InstructionDataList[0];
            }

            // Instructions on the level, or connected to it as CoordinateCtrl decides, on this
            // side are handled; the centre node is decided after the loop.
            foreach (InstructionBase instruction in this.mTemplate)
            {
                if (!CoordinateCtrl.IsLevelSameOrConnect(this.mTemplate, instruction, levelSerial) ||
                    instruction == centerNode)
                {
                    continue;
                }

                if (!CoordinateCtrl.IsTargetSide(this.mTemplate, instruction, side))
                    continue;

                uint[] levels = GetLevels(instruction);
                // An instruction on this level alone is removed unless a child referencing it lies
                // on another level; one shared with other levels only loses this level from its
                // list. Example: levels {3, 7} with level 7 selected become {3} and the
                // instruction stays.
                if (levels.Length <= 1)
                {
                    bool hasOtherLevelChild = this.mTemplate.Any(child =>
                        CoordinateCtrl.GetReferenceNode(this.mTemplate, child) == instruction &&
                        !CoordinateCtrl.IsLevelSame(child, levelSerial));

                    if (!hasOtherLevelChild)
                    {
                        removeTarget.Add(instruction);
                    }
                }
                else
                {
                    RemoveLevel(instruction, levels, levelSerial);
                }
            }

            // Removal happens after the loop so the template is not modified while it is being
            // enumerated.
            foreach (InstructionBase instruction in removeTarget)
            {
                this.mTemplate.Remove(instruction);
            }

            // If the single entered side starts exactly at the existing root, the root is kept and
            // returned so the new chain continues from it.
            if (firstData != null && IsSameInstruction(centerNode, firstData))
            {
                return centerNode;
            }

            // Otherwise the root is removed unless something still references it, and null tells
            // the caller that no root is kept for this side.
            if (!this.mTemplate.Any(child => CoordinateCtrl.GetReferenceNode(this.mTemplate, child) == centerNode))
            {
                this.mTemplate.Remove(centerNode);
            }

            return null;
        }

        /// <summary>
        /// Only connect and side-slope instructions carry level lists; any other instruction yields
        /// an empty array, which RemoveLevelInstructions treats like a single-level instruction.
        /// </summary>
        private uint[] GetLevels(InstructionBase instruction)
        {
            ConnectBase connect = instruction as ConnectBase;
            if (connect != null)
            {
                return connect.Levels;
            }

            SideSlopeInstructionBase sideSlope = instruction as SideSlopeInstructionBase;
            if (sideSlope != null)
            {
                return sideSlope.Levels;
            }

            return new uint[0];
        }

        /// <summary>
        /// Rebuilds the level list without levelSerial, dropping every occurrence of it, and writes
        /// the result back to whichever of the two supported instruction kinds the instruction is.
        /// </summary>
        private void RemoveLevel(InstructionBase instruction, uint[] levels, uint levelSerial)
        {
            List<uint> remainLevels = new List<uint>();

            foreach (uint level in levels)
            {
                if (level != levelSerial)
                {
                    remainLevels.Add(level);
                }
            }

            ConnectBase connect = instruction as ConnectBase;
            if (connect != null)
            {
                connect.Levels = remainLevels.ToArray();
            }

            SideSlopeInstructionBase sideSlope = instruction as SideSlopeInstructionBase;
            if (sideSlope != null)
            {
                sideSlope.Levels = remainLevels.ToArray();
            }
        }

        /// <summary>
        /// Creates the template instructions from the entered point data.
        /// </summary>
        /// <param name="controlGridData">Point data of one side</param>
        /// <param name="referenceNode">When null the first instruction is referenced to the alignment,
        ///                             otherwise the first point is skipped and the next one uses this node</param>
        private IVirtualTemplateNode CreateInstructions(List<CoordinateCtrl.InstructionData> controlGridData, IVirtualTemplateNode referenceNode = null)
        {
            // lastValue ends up as the chain's root: the first instruction created when the chain
            // hangs off the alignment, or referenceNode when it continues an existing node.
            InstructionBase lastValue = null;
            bool isReverse = this.createEnable.Checked;
            bool isFirstValue = true;
            // Non-root instructions get the selected level; the root gets an empty level list.
            uint[] levels = new uint[1] { this.mTemplateLevelCombo.SelectedLevelSerial };

            foreach (CoordinateCtrl.InstructionData data in controlGridData)
            {
                // With a reference node, the first entered point stands for that existing node and
                // is skipped.
                if (referenceNode != null && isFirstValue)
                {
                    isFirstValue = false;
                    continue;
                }

                // Creating and Reverse are set on the point while its instruction is built and
                // cleared once the instruction is added.
                data.Creating = true;
                data.Reverse = isReverse;

                uint code = data.Code.SerialNumber;

                // The instruction is created from the template's catalogue entry for the point's
                // instruction type; a type other than the three handled below is added as created,
                // with none of these fields set.
                InstructionBase _instruction = TemplateBase.CreateInstruction(
                    this.mTemplate,
                    TemplateBase.AvailableInstructions[data.InstructionType.Type]);

                if (data.InstructionType.Type == typeof(OffsetElevationInstruction))
                {
                    OffsetElevationInstruction instruction = _instruction as OffsetElevationInstruction;

                    if (instruction == null)
                    {
                        continue;
                    }

                    instruction.Code = code;

                    // Delta points store a relative elevation taken from Distance, absolute points
                    // an elevation taken from Elevation; IsSameInstruction reads them back the
                    // same way.
                    if (data.IsDelata == true)
                    {
                        instruction.Elevation = (NumericDeltaElevation)data.Distance;
                    }
                    else
                    {
                        instruction.Elevation = (NumericElevation)data.Elevation;
                    }

                    instruction.Offset = (NumericOffset)data.Offset;

                    // The first point without a reference becomes the root, tied to the corridor's
                    // horizontal alignment node.
                    if (isFirstValue)
                    {
                        instruction.ReferenceNode = this.mTemplate.GetNode(this.mActiveCorridor.HorizontalAlignmentSerialNumber);
                        instruction.Levels = new uint[0];
                        lastValue = instruction;
                        isFirstValue = false;
                    }
                    else
                    {
                        // The first point after a skipped reference attaches to that node; the
                        // reference is then used up so every later point attaches to its
                        // predecessor.
                        if (referenceNode != null)
                        {
                            instruction.ReferenceNode = referenceNode;
                            lastValue = referenceNode as InstructionBase;

                            referenceNode = null;
                        }
                        else
                        {
                            instruction.ReferenceNode = PreviousNode.Instance;
                        }

                        instruction.Levels = levels;
                    }
                }
                else if (data.InstructionType.Type == typeof(OffsetSlopeInstruction))
                {
                    OffsetSlopeInstruction instruction = _instruction as OffsetSlopeInstruction;

                    if (instruction == null)
                    {
                        continue;
                    }

                    instruction.Code = code;
                    instruction.Offset = (NumericOffset)data.Offset;

                    // Percent points give a percent slope, all others a per-mille slope, using the
                    // entered value as it is.
                    if (data.IsPercent)
                    {
                        instruction.Slope = new NumericSlope(
                            data.Slope,
                            VerticalAngleType.Percent);
                    }
                    else
                    {
                        instruction.Slope = new NumericSlope(
                            data.Slope,
                            VerticalAngleType.PerMillage);
                    }

                    if (isFirstValue)
                    {
                        instruction.ReferenceNode = this.mTemplate.GetNode(this.mActiveCorridor.HorizontalAlignmentSerialNumber);
                        instruction.Levels = new uint[0];
                        lastValue = instruction;
                        isFirstValue = false;
                    }
                    else
                    {
                        if (referenceNode != null)
                        {
                            instruction.ReferenceNode = referenceNode;
                            lastValue = referenceNode as InstructionBase;

                            referenceNode = null;
                        }
                        else
                        {
                            instruction.ReferenceNode = PreviousNode.Instance;
                        }

                        instruction.Levels = levels;
                    }
                }
                else if (data.InstructionType.Type == typeof(SideSlopeInstruction))
                {
                    SideSlopeInstruction instruction = _instruction as SideSlopeInstruction;

                    if (instruction == null)
                    {
                        continue;
                    }

                    instruction.Code = code;

                    NumericSlope positiveSlope;
                    NumericSlope negativeSlope;

                    // The cut slope takes the absolute entered value and the fill slope its
                    // negation; for example an entry of -33 percent gives cut +33 % and fill -33
                    // %.
                    if (data.IsPercent)
                    {
                        positiveSlope = new NumericSlope(
                            Math.Abs(data.Slope),
                            VerticalAngleType.Percent);
                        negativeSlope = new NumericSlope(
                            -Math.Abs(data.Slope),
                            VerticalAngleType.Percent);
                    }
                    else
                    {
                        positiveSlope = new NumericSlope(
                            Math.Abs(data.Slope),
                            VerticalAngleType.PerMillage);
                        negativeSlope = new NumericSlope(
                            -Math.Abs(data.Slope),
                            VerticalAngleType.PerMillage);
                    }

                    instruction.CutSlope = positiveSlope;
                    instruction.FillSlope = negativeSlope;

                    // Side slopes target the corridor's existing-ground surface when one is set;
                    // CheckInputData refuses side slopes when it is not.
                    uint existingGroundSerial = this.mActiveCorridor.ExistingGroundSerialNumber;

                    if (existingGroundSerial != 0)
                    {
                        instruction.TargetSurface = existingGroundSerial;
                    }

                    // A fixed cut ditch width of 2.0 is applied to each side slope created here.
                    instruction.CutDitchWidth = 2.0;

                    if (isFirstValue)
                    {
                        instruction.ReferenceNode = this.mTemplate.GetNode(this.mActiveCorridor.HorizontalAlignmentSerialNumber);
                        instruction.Levels = new uint[0];
                        lastValue = instruction;
                        isFirstValue = false;
                    }
                    else
                    {
                        if (referenceNode != null)
                        {
                            instruction.ReferenceNode = referenceNode;
                            lastValue = referenceNode as InstructionBase;

                            referenceNode = null;
                        }
                        else
                        {
                            instruction.ReferenceNode = PreviousNode.Instance;
                        }

                        instruction.Levels = levels;
                    }
                }

                this.mTemplate.Add(_instruction);
                data.Reverse = false;
                data.Creating = false;
            }

            return lastValue as IVirtualTemplateNode;
        }

        /// <summary>
        /// Empties both point lists once a template has been created.
        /// </summary>
        private void ClearInstructionData()
        {
            this.controlLeftPoints.ClearInstructionDataList();
            this.controlRightPoints.ClearInstructionDataList();
        }

        /// <summary>
        /// Moves both sides' centre to the pick point and sets their base elevation to the profile
        /// value; nothing happens when there is no pick point or the right side's centre already
        /// coincides with it in 2D, so the right side alone decides whether both move.
        /// </summary>
        private void MoveCenterPointToPickPoint()
        {
            if (this.mPickPoint.IsUndefined ||
                CoordinateCtrl.IsSame2DPoint(this.controlRightPoints.CenterPoint, this.mPickPoint))
            {
                return;
            }

            this.controlRightPoints.SetCenterPoint(this.mPickPoint);
            this.controlLeftPoints.SetCenterPoint(this.mPickPoint);
            this.controlRightPoints.SetBaseElevation(this.mProfileValue);
            this.controlLeftPoints.SetBaseElevation(this.mProfileValue);
        }

        /// <summary>
        /// Passes corridor, station and level to both point controls, and returns without change
        /// until all three are chosen, a level serial of 0 meaning none. The controls are null
        /// until OnLoad creates them, hence the checks.
        /// </summary>
        private void UpdateInputRule()
        {
            Corridor corridor = this.comboCorridor.SelectedEntity() as Corridor;

            MappedCrossSectionWrapper wrapper = this.comboCorridorLevel.SelectedItem as MappedCrossSectionWrapper;
            MappedCrossSection crossSection = (wrapper == null) ? null : wrapper.MappedCrossSectionData;

            uint levelSerial = this.mTemplateLevelCombo.SelectedLevelSerial;

            if (corridor == null || crossSection == null || levelSerial == 0)
                return;

            if (this.controlRightPoints != null)
            {
                this.controlRightPoints.SetInputRule(
                    corridor,
                    crossSection.Station,
                    levelSerial,
                    Side.Right);
            }

            if (this.controlLeftPoints != null)
            {
                this.controlLeftPoints.SetInputRule(
                    corridor,
                    crossSection.Station,
                    levelSerial,
                    Side.Left);
            }
        }

        /// <summary>
        /// Puts keyboard focus into the visible side's coordinate input.
        /// </summary>
        private void FocusSelectedTab()
        {
            if (this.tabControl.SelectedTab == this.tabPageLeft)
            {
                this.controlLeftPoints.FocusCoordinate();
                return;
            }

            if (this.tabControl.SelectedTab == this.tabPageRight)
            {
                this.controlRightPoints.FocusCoordinate();
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Validates in a fixed order and stops at the first failure, showing its message on the
        /// matching control; the last two checks ask the user, and any answer other than No lets
        /// the input pass. IsIntersecting may also switch tabs and select the offending point.
        /// </summary>
        private bool CheckInputData()
        {
            if (this.mActiveCorridor == null)
            {
                this.comboCorridor.StatusMessage = StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_SelectCorridor;
                return false;
            }

            // Side slopes need the existing-ground surface because CreateInstructions targets it.
            if (HasSideSlope() && (this.mActiveCorridor.ExistingGroundSerialNumber == 0))
            {
                this.comboCorridor.StatusMessage = StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_SetOriginalSurface;
                return false;
            }

            if (this.mCrossSection == null)
            {
                this.errorProvider.SetError(this.comboCorridorLevel, StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_EnterStation);
                return false;
            }

            if (this.mTemplateLevelCombo.SelectingLevel == null)
            {
                this.mTemplateLevelCombo.StatusMessage = StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_SelectMaterialLayer;
                return false;
            }

            if (IsIntersecting())
            {
                VceMessageBox.ShowWarning(null, StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_PointsAreIntersecting, base.Command.Caption);
                return false;
            }

            // An existing template at this station that already uses the selected level needs
            // confirmation when both sides are entered, when the single side's first point is not
            // the existing root, or when the level already has instructions on an entered side.
            if (this.mActiveCorridor.TemplateCount > 0)
            {
                TemplateBase templateBase =
                    this.mActiveCorridor.FirstOrDefault(
                        template => template.StationDistance == this.mCrossSection.Station);

                if (templateBase != null &&
                    IsContainLevel(templateBase, this.mTemplateLevelCombo.SelectedLevelSerial))
                {
                    bool hasBothSides =
                        this.controlRightPoints.InstructionDataList.Count > 0 &&
                        this.controlLeftPoints.InstructionDataList.Count > 0;

                    CoordinateCtrl.InstructionData firstData = null;
                    InstructionBase rootNode = null;

                    if (!hasBothSides)
                    {
                        if (this.controlRightPoints.InstructionDataList.Count > 0 &&
                            this.controlLeftPoints.InstructionDataList.Count == 0)
                        {
                            firstData = this.controlRightPoints.InstructionDataList[0];
                            rootNode = GetRootNode(templateBase, Side.Right);
                        }
                        else if (this.controlRightPoints.InstructionDataList.Count == 0 &&
                            this.controlLeftPoints.InstructionDataList.Count > 0)
                        {
                            firstData = this.controlLeftPoints.InstructionDataList[0];
                            rootNode = GetRootNode(templateBase, Side.Left);
                        }
                    }

                    bool needWarning =
                        hasBothSides ||
                        (rootNode != null && !IsSameInstruction(rootNode, firstData)) ||
                        IsSideOccupied(templateBase);

                    if (needWarning &&
                        !ConfirmWarning(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_SameMaterialLayerExist))
                    {
                        return false;
                    }
                }
            }

            // A side slope is expected at most once per side and only as its last point; anything
            // else must be confirmed.
            if (HasInvalidSideSlope(this.controlLeftPoints.InstructionDataList) ||
                HasInvalidSideSlope(this.controlRightPoints.InstructionDataList))
            {
                if (!ConfirmWarning(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_StrangeSideSlopeExist))
                    return false;
            }

            return true;
        }

        private bool HasSideSlope()
        {
            return this.controlLeftPoints.InstructionDataList.Any(instructionData =>
                        instructionData.InstructionType != null &&
                        instructionData.InstructionType.Type == typeof(SideSlopeInstruction)) ||
                   this.controlRightPoints.InstructionDataList.Any(instructionData =>
                        instructionData.InstructionType != null &&
                        instructionData.InstructionType.Type == typeof(SideSlopeInstruction));
        }

        /// <summary>
        /// Shows a Yes/No warning and returns false only for No.
        /// </summary>
        private bool ConfirmWarning(string message)
        {
            DialogResult result = VceMessageBox.ShowWarningYesNo(
                null,
                message,
                base.Command.Caption,
                true);

            return result != DialogResult.No;
        }

        /// <summary>
        /// True when a list has more than one side slope, or its only side slope is not the last
        /// point. Example: [offset-elevation, side slope] passes, [side slope, offset-slope] fails,
        /// and an empty list or one without side slopes passes.
        /// </summary>
        private bool HasInvalidSideSlope(List<CoordinateCtrl.InstructionData> instructionDataList)
        {
            if (instructionDataList.Count() == 0)
                return false;

            int sideSlopeCount = instructionDataList.Count(instructionData =>
                        instructionData.InstructionType != null &&
                        instructionData.InstructionType.Type == typeof(SideSlopeInstruction));

            if (sideSlopeCount == 0)
                return false;

            if (sideSlopeCount > 1)
                return true;

            return instructionDataList.Last().InstructionType.Type != typeof(SideSlopeInstruction);
        }

        /// <summary>
        /// Joins both sides into one polyline, the left points reversed followed by the right
        /// points, and tests it for self-intersection. Example: left A, B, C and right A, D with a
        /// shared start give C, B, A, D.
        /// </summary>
        private bool IsIntersecting()
        {
            List<Point3D> points = new List<Point3D>();

            points.AddRange(this.controlLeftPoints.InstructionPointsList);
            points.Reverse();

            if (HasSameStartPoint())
            {
                List<Point3D> rightPoints = this.controlRightPoints.InstructionPointsList;

                if (rightPoints.Count > 0)
                {
                    // The right side's first point is dropped when it repeats the left start, so
                    // the join does not pass through the same point twice.
                    rightPoints.RemoveRange(0, 1);
                }
                points.AddRange(rightPoints);
            }
            else
            {
                points.AddRange(this.controlRightPoints.InstructionPointsList);
            }

            Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();

            polySeg.Add(points.ToArray());

            Intersections intersections = new Intersections();
            polySeg.SelfIntersect(true, intersections, 1);

            Intersection intersection = intersections.FirstOrDefault();

            // The second segment of the first intersection is mapped back to the point data of the
            // side it belongs to; that side's tab is shown and the point put into change mode so
            // the user can edit it.
            if (intersection != null)
            {
                Point3D bgnPoint = intersection.Segment2.BeginPoint;
                Point3D endPoint = intersection.Segment2.EndPoint;

                CoordinateCtrl.InstructionData instruction = this.controlLeftPoints.GetInstrucitonDataFromPoints(bgnPoint, endPoint);

                if (instruction != null)
                {
                    this.tabControl.SelectedTab = this.tabPageLeft;
                    this.controlLeftPoints.SelectedInstructionData = instruction;
                    this.controlLeftPoints.FocusCoordinate();
                    this.controlLeftPoints.IsChangeMode = true;

                    return intersections.Count > 0;
                }

                instruction = this.controlRightPoints.GetInstrucitonDataFromPoints(bgnPoint, endPoint);

                if (instruction != null)
                {
                    this.tabControl.SelectedTab = this.tabPageRight;
                    this.controlRightPoints.SelectedInstructionData = instruction;
                    this.controlRightPoints.FocusCoordinate();
                    this.controlRightPoints.IsChangeMode = true;
                }
            }

            return intersections.Count > 0;
        }

        /// <summary>
        /// True when any connect or side-slope instruction of the template lists the level; used
        /// both to skip removal and to decide whether to warn, and static because it needs no panel
        /// state.
        /// </summary>
        internal static bool IsContainLevel(TemplateBase templateBase, uint levelSerial)
        {
            foreach (InstructionBase instruction in templateBase)
            {
                ConnectBase connect = instruction as ConnectBase;
                if ((connect != null) &&
                    connect.Levels.Contains(levelSerial) == true)
                {
                    return true;
                }

                SideSlopeInstructionBase sideSlope = instruction as SideSlopeInstructionBase;
                if ((sideSlope != null) &&
                    sideSlope.Levels.Contains(levelSerial) == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks whether the template already has instructions on the selected level on a side
        /// that has new points entered.
        /// </summary>
        private bool IsSideOccupied(TemplateBase templateBase)
        {
            bool hasRightPoints = this.controlRightPoints.InstructionDataList.Count > 0;
            bool hasLeftPoints = this.controlLeftPoints.InstructionDataList.Count > 0;
            uint targetLevelSerial = this.mTemplateLevelCombo.SelectedLevelSerial;

            foreach (InstructionBase instructionBase in templateBase)
            {
                if (CoordinateCtrl.IsLevelSame(instructionBase, targetLevelSerial) == false)
                    continue;

                if ((hasRightPoints && CoordinateCtrl.IsTargetSide(templateBase, instructionBase, Side.Right)) ||
                    (hasLeftPoints && CoordinateCtrl.IsTargetSide(templateBase, instructionBase, Side.Left)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares an existing offset-elevation instruction with an entered offset-elevation point
        /// by offset and elevation only; a null or any other type on either side gives false.
        /// Absolute and delta elevations are compared by value, not by kind.
        /// </summary>
        private bool IsSameInstruction(InstructionBase instruction, CoordinateCtrl.InstructionData data)
        {
            if (instruction == null || data == null)
                return false;

            if (!(instruction is OffsetElevationInstruction) ||
                data.InstructionType.Type != typeof(OffsetElevationInstruction))
            {
                return false;
            }

            OffsetElevationInstruction offsetElevation = instruction as OffsetElevationInstruction;

            double offset = (offsetElevation.Offset is NumericOffset)
                ? (offsetElevation.Offset as NumericOffset).Offset
                : Double.NaN;

            double elevation = (offsetElevation.Elevation is NumericElevation)
                ? (offsetElevation.Elevation as NumericElevation).Elevation
                : Double.NaN;

            if (double.IsNaN(elevation))
            {
                elevation = (offsetElevation.Elevation is NumericDeltaElevation)
                    ? (offsetElevation.Elevation as NumericDeltaElevation).DeltaElevation
                    : Double.NaN;
            }

            double dataElevation = data.IsDelata ? data.Distance : data.Elevation;

            if (CoordinateCtrl.IsSameDouble(offset, data.Offset))
            {
                return CoordinateCtrl.IsSameDouble(elevation, dataElevation);
            }

            return false;
        }

        /// <summary>
        /// Returns the topmost instruction reached by following references up from the first node
        /// on the selected level and side that has an instruction above it; nodes whose reference
        /// is not an instruction are passed over, and null results when no node qualifies.
        /// </summary>
        private InstructionBase GetRootNode(TemplateBase templateBase, Side side)
        {
            uint levelSerial = this.mTemplateLevelCombo.SelectedLevelSerial;
            InstructionBase rootNode = null;

            IVirtualTemplateNode[] nodes = templateBase.GetNodes();

            if (nodes == null)
                return null;

            foreach (IVirtualTemplateNode node in nodes)
            {
                InstructionBase instruction = node as InstructionBase;

                if (instruction == null ||
                    !CoordinateCtrl.IsLevelSame(instruction, levelSerial) ||
                    !CoordinateCtrl.IsTargetSide(templateBase, instruction, side))
                {
                    continue;
                }

                InstructionBase reference = CoordinateCtrl.GetReferenceNode(templateBase, instruction) as InstructionBase;
                while (reference != null)
                {
                    rootNode = reference;
                    reference = CoordinateCtrl.GetReferenceNode(templateBase, reference) as InstructionBase;
                }

                if (rootNode != null)
                {
                    return rootNode;
                }
            }

            return null;
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Cancelling every collapse keeps both groups open.
        /// </summary>
        private void mainContainer_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Switching tabs focuses the new side's input and redraws, since the selection overlay
        /// follows the visible tab.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            FocusSelectedTab();
            ShowHighlightsIfTop();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // The stale corridor message is cleared before validation may set a new one.
            this.comboCorridor.StatusMessage = string.Empty;

            if (CheckInputData() == false)
                return;

            // The update flag suppresses highlight drawing and the side-sync handlers while the
            // template is built and the inputs reset.
            this.mIsUpdating = true;

            CreateTemplate();
            // After creation both point lists are emptied, the right tab selected, focus moved to
            // the level combo, and the centre and input rules refreshed for the next entry.
            ClearInstructionData();

            this.tabControl.SelectedIndex = 1;
            this.mTemplateLevelCombo.Focus();

            MoveCenterPointToPickPoint();
            UpdateInputRule();

            this.mIsUpdating = false;

            ShowHighlightsIfTop();
        }

        /// <summary>
        /// Reselecting the same corridor does nothing; otherwise the inputs are enabled according
        /// to whether a corridor is chosen, and the station list is rebuilt with no forced
        /// selection.
        /// </summary>
        private void comboCorridor_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs ea)
        {
            this.comboCorridor.StatusMessage = string.Empty;

            if (this.mActiveCorridor == (this.comboCorridor.SelectedEntity() as Corridor))
                return;

            bool isEnable = (this.comboCorridor.SelectedEntity() != null);

            this.comboCorridorLevel.Enabled = isEnable;
            this.tabControl.Enabled = isEnable;
            this.Ok.Enabled = isEnable;

            this.mActiveCorridor = this.comboCorridor.SelectedEntity() as Corridor;

            UpdateStationList(0);
            UpdateInputRule();
        }

        /// <summary>
        /// Loads the newly chosen section, and a missing section disables input. Order matters:
        /// UpdateCrossSectionInformation sets the pick point and profile value that
        /// MoveCenterPointToPickPoint then applies.
        /// </summary>
        private void comboCorridorLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.errorProvider.SetError(this.comboCorridorLevel, string.Empty);

            MappedCrossSection mappedCrossSection = null;
            MappedCrossSectionWrapper mappedWrapper = this.comboCorridorLevel.SelectedItem as MappedCrossSectionWrapper;

            if (mappedWrapper != null)
            {
                mappedCrossSection = mappedWrapper.MappedCrossSectionData;
            }

            if (mappedCrossSection == null)
            {
                this.tabControl.Enabled = false;
                this.Ok.Enabled = false;
                return;
            }

            this.mCrossSection = mappedCrossSection;

            this.tabControl.Enabled = true;
            this.Ok.Enabled = true;

            UpdateCrossSectionInformation();
            MoveCenterPointToPickPoint();
            UpdateInputRule();
        }

        /// <summary>
        /// A new level clears its status message, refreshes the input rules and returns focus to
        /// the visible side.
        /// </summary>
        private void mTemplateLevelCombo_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs ea)
        {
            this.mTemplateLevelCombo.StatusMessage = string.Empty;

            UpdateInputRule();
            FocusSelectedTab();
        }

        #region CoordinateControl event

        /// <summary>
        /// Runs the full validation for its messages; the result is ignored, and the checks that
        /// ask the user may show dialogs.
        /// </summary>
        private void coordinateControl_InvalidCenterPoint(object sender, EventArgs e)
        {
            CheckInputData();
        }

        private void coordinateControl_CoordinateListChanged(object sender, EventArgs e)
        {
            ShowHighlightsIfTop();
        }

        /// <summary>
        /// Keeps both sides on the same input method; suppressed while updating.
        /// </summary>
        private void controlLeftPoints_InputMethodChanged(object sender, EventArgs e)
        {
            if (this.mIsUpdating)
                return;

            if (this.controlRightPoints != null)
            {
                this.controlRightPoints.InputMethodIndex = this.controlLeftPoints.InputMethodIndex;
            }
        }

        private void controlRightPoints_InputMethodChanged(object sender, EventArgs e)
        {
            if (this.mIsUpdating)
                return;

            if (this.controlLeftPoints != null)
            {
                this.controlLeftPoints.InputMethodIndex = this.controlRightPoints.InputMethodIndex;
            }
        }

        /// <summary>
        /// Copies the left points mirrored onto the right side, asking first when the right side
        /// already has points.
        /// </summary>
        private void controlLeftPoints_MirroringClicked(object sender, EventArgs e)
        {
            if (this.mIsUpdating)
                return;

            if (this.controlRightPoints.InstructionDataList.Count != 0 &&
                !ConfirmWarning(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_CofirmMirroringOverwrite))
            {
                return;
            }

            MirrorInstructionData(this.controlLeftPoints, this.controlRightPoints);
        }

        private void controlRightPoints_MirroringClicked(object sender, EventArgs e)
        {
            if (this.mIsUpdating)
                return;

            if (this.controlLeftPoints.InstructionDataList.Count != 0 &&
                !ConfirmWarning(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_CofirmMirroringOverwrite))
            {
                return;
            }

            MirrorInstructionData(this.controlRightPoints, this.controlLeftPoints);
        }

        /// <summary>
        /// The target control performs the mirroring from the source list.
        /// </summary>
        private void MirrorInstructionData(CoordinateCtrl source, CoordinateCtrl target)
        {
            List<CoordinateCtrl.InstructionData> instructionDataList = source.InstructionDataList;
            target.InstructionDataMirrored(instructionDataList);
        }

        #endregion

        #endregion

        #region Highlights
        /// <summary>
        /// Draws the editing cue for one side and returns the point its polyline is split at. In
        /// change mode it marks the selected point and returns null; in insert mode it draws the
        /// segment from the selected point's previous point to the point and returns that data;
        /// otherwise it marks the anchor point when defined and returns null.
        /// </summary>
        private CoordinateCtrl.InstructionData LoadSelectionOverlay(
            ref OverlayBag overlayBag,
            CoordinateCtrl controlCoordinate)
        {
            int highlightColor;
            int inputColor;
            double lineThicknessScale;
            double markerThicknessScale;
            double widthFactor;
            double heightFactor;
            CoordinateCtrl.InstructionData selectedData = null;

            GetRenderingColors(out highlightColor, out inputColor);
            GetRenderingScales(out lineThicknessScale, out markerThicknessScale, out widthFactor, out heightFactor);

            if (controlCoordinate.IsChangeMode && controlCoordinate.SelectedInstructionData != null)
            {
                overlayBag.AddMarker(
                    CoordinateCtrl.CreateAdjustedPoint(
                        controlCoordinate.SelectedInstructionData.Point,
                        widthFactor,
                        heightFactor),
                    GraphicMarkerTypes.CircleX,
                    inputColor,
                    string.Empty,
                    highlightColor,
                    2.0,
                    markerThicknessScale);

                return selectedData;
            }

            if (controlCoordinate.IsInsertMode && controlCoordinate.BeforeSelectedInstruction != null)
            {
                selectedData = controlCoordinate.SelectedInstructionData;

                Point3D[] polySegPoints = new Point3D[]
                {
                    CoordinateCtrl.CreateAdjustedPoint(selectedData.PreviousPoint, widthFactor, heightFactor),
                    CoordinateCtrl.CreateAdjustedPoint(selectedData.Point, widthFactor, heightFactor)
                };

                overlayBag.AddPolyline(polySegPoints, inputColor, lineThicknessScale);

                return selectedData;
            }

            Point3D anchorPoint = controlCoordinate.AnchorPoint;
            if (anchorPoint.IsUndefined)
                return selectedData;

            overlayBag.AddMarker(
                CoordinateCtrl.CreateAdjustedPoint(
                    controlCoordinate.AnchorPoint,
                    widthFactor,
                    heightFactor),
                GraphicMarkerTypes.CircleX,
                inputColor,
                string.Empty,
                highlightColor,
                2.0,
                markerThicknessScale);

            return selectedData;
        }

        /// <summary>
        /// Draws one side's points as a polyline broken at excludingData: the part before it is
        /// drawn and a new polyline starts at that point. Example: points P1 to P4 with P3 excluded
        /// give one polyline P1, P2 and another from P3 to P4.
        /// </summary>
        private void LoadInstructionPolyline(
            ref OverlayBag overlayBag,
            CoordinateCtrl controlCoordinate,
            CoordinateCtrl.InstructionData excludingData)
        {
            int highlightColor;
            int inputColor;
            double lineThicknessScale;
            double markerThicknessScale;
            double widthFactor;
            double heightFactor;

            GetRenderingColors(out highlightColor, out inputColor);
            GetRenderingScales(out lineThicknessScale, out markerThicknessScale, out widthFactor, out heightFactor);

            List<Point3D> pointList = new List<Point3D>();

            foreach (CoordinateCtrl.InstructionData data in controlCoordinate.InstructionDataList)
            {
                if (data == excludingData)
                {
                    overlayBag.AddPolyline(pointList.ToArray(), highlightColor, lineThicknessScale);
                    pointList.Clear();
                    pointList.Add(
                        CoordinateCtrl.CreateAdjustedPoint(
                        data.Point,
                        widthFactor,
                        heightFactor));
                }
                pointList.Add(
                    CoordinateCtrl.CreateAdjustedPoint(
                    data.Point,
                    widthFactor,
                    heightFactor));
            }

            overlayBag.AddPolyline(pointList.ToArray(), highlightColor, lineThicknessScale);
        }

        /// <summary>
        /// The highlight colour comes from this command, orange once LoadHighlightBag has run, and
        /// the input colour from the global input settings.
        /// </summary>
        private void GetRenderingColors(out int highlightColor, out int inputColor)
        {
            highlightColor = base.HighlightColor.ToArgb();
            inputColor = InputSettings.HighlightColor.ToArgb();
        }

        /// <summary>
        /// The marker thickness is the line thickness scale times 1.2 / 20, floored at 1.2; for
        /// example a line scale of 40 gives 2.4, while any scale up to 20 gives 1.2.
        /// </summary>
        private void GetRenderingScales(out double lineThicknessScale, out double markerThicknessScale, out double widthFactor, out double heightFactor)
        {
            lineThicknessScale = EnvironmentGeneral.LineThicknessScale;

            markerThicknessScale = lineThicknessScale * 1.2 / 20.0;

            if (markerThicknessScale < 1.2)
            {
                markerThicknessScale = 1.2;
            }

            widthFactor = 1.0 / this.mHorizontalScale;
            heightFactor = 1.0 / this.mVerticalScale;
        }

        /// <summary>
        /// These wrappers act only when this command is the top command in the host.
        /// </summary>
        private void ShowHighlightsIfTop()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.ShowHighlights();
            }
        }

        private void HideHighlightsIfTop()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.HideHighlights();
            }
        }
        #endregion

        #region register events
        /// <summary>
        /// Subscribes to static and application-wide events: option changes redraw, added or
        /// deleted model entities update the station list, and MDI or visible-sheet changes rebuild
        /// it; UnregisterEvents, called from Dispose, removes each of them.
        /// </summary>
        private void RegisterEvents()
        {
            if (this.mIsRegisteredEvents == false)
            {
                OptionsManager.OptionValueChanged += new OptionsEventHandler(OptionsManager_OptionValueChanged);

                ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(ModelEvents_EntityAdded);
                ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(ModelEvents_EntityDeleted);
                BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += new EventHandler(Form_MdiChildActivate);
                HoopsSheetView.VisibleSheetChanged += new EventHandler<VisibleSheetChangedEventArgs>(SheetView_VisibleSheetChanged);

                this.mIsRegisteredEvents = true;
            }
        }

        private void UnregisterEvents()
        {
            if (this.mIsRegisteredEvents)
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method.
                OptionsManager.OptionValueChanged -= new OptionsEventHandler(OptionsManager_OptionValueChanged);

                ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(ModelEvents_EntityAdded);
                ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(ModelEvents_EntityDeleted);
                BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= new EventHandler(Form_MdiChildActivate);
                HoopsSheetView.VisibleSheetChanged -= new EventHandler<VisibleSheetChangedEventArgs>(SheetView_VisibleSheetChanged);

                this.mIsRegisteredEvents = false;
            }
        }

        /// <summary>
        /// Only changes to the highlight colour or the line thickness scale trigger a redraw.
        /// </summary>
        private void OptionsManager_OptionValueChanged(OptionValueChangeArgs args)
        {
            if (EnvironmentGeneral.HighlightColorChanged(args) ||
                EnvironmentGeneral.LineThicknessScaleChanged(args))
            {
                ShowHighlightsIfTop();
            }
        }
        #endregion

        #region EntityAdd/Deleted event
        /// <summary>
        /// Any mapped cross section added to the world view is appended at the end of the station
        /// list with its formatted station.
        /// </summary>
        private void ModelEvents_EntityAdded(object sender, EntityEventArgs e)
        {
            if (this.mActiveProject == null)
            {
                return;
            }

            MappedCrossSection mapped =
                ((WorldView)this.mActiveProject.GetMemberContainer(MandatoryContainers.WorldView)).Lookup(e.EntitySerialNumber) as MappedCrossSection;

            if (mapped == null)
            {
                return;
            }

            string distance = ((Brimeto.Vce.Units.Station)this.mActiveProject.Units.Station).Format(mapped.Station).ToString();
            MappedCrossSectionWrapper wrapper = new MappedCrossSectionWrapper(mapped, distance);

            this.comboCorridorLevel.Items.Add(wrapper);
        }

        /// <summary>
        /// Removes the wrapper of a deleted cross section if it is listed; other deletions leave
        /// the list unchanged.
        /// </summary>
        private void ModelEvents_EntityDeleted(object sender, EntityEventArgs e)
        {
            if (this.mActiveProject == null)
            {
                return;
            }

            MappedCrossSectionWrapper deletedSection = null;

            foreach (object item in this.comboCorridorLevel.Items)
            {
                MappedCrossSectionWrapper wrapper = item as MappedCrossSectionWrapper;
                if (wrapper == null)
                    continue;

                if (wrapper.MappedCrossSectionData.SerialNumber == e.EntitySerialNumber)
                {
                    deletedSection = wrapper;
                    break;
                }
            }

            if (deletedSection != null)
                this.comboCorridorLevel.Items.Remove(deletedSection);
        }
        #endregion

        #region static event
        /// <summary>
        /// Subscribes to station-unit changes so the station texts are rebuilt; the flag is set
        /// even when the project has no station unit, and the unregister path repeats the same null
        /// checks.
        /// </summary>
        private void RegisterUnitEvents()
        {
            if (this.mIsRegisteredUnitEvents == false)
            {
                if ((this.mActiveProject != null) &&
                    (this.mActiveProject.Units != null) &&
                    (this.mActiveProject.Units.Station != null))
                {
                    ((Brimeto.Vce.Units.Station)this.mActiveProject.Units.Station).UnitChangeEvent +=
                        new Brimeto.Vce.Units.Station.OnUnitChangeEventHandler(Station_UnitChangeEvent);
                }

                this.mIsRegisteredUnitEvents = true;
            }
        }

        private void UnregisterUnitEvents()
        {
            if (this.mIsRegisteredUnitEvents)
            {
                if ((this.mActiveProject != null) &&
                    (this.mActiveProject.Units != null) &&
                    (this.mActiveProject.Units.Station != null))
                {
                    ((Brimeto.Vce.Units.Station)this.mActiveProject.Units.Station).UnitChangeEvent -=
                        new Brimeto.Vce.Units.Station.OnUnitChangeEventHandler(Station_UnitChangeEvent);
                }

                this.mIsRegisteredUnitEvents = false;
            }
        }

        private void Station_UnitChangeEvent(object entity)
        {
            UpdateStationList(0);
        }

        /// <summary>
        /// Rebuilds the station list on MDI activation, except when the new child is a sheet view
        /// showing a plan view whose cached data is not SheetViewData; other activations, including
        /// non-sheet children, let UpdateStationList react to whatever view is then active.
        /// </summary>
        private void Form_MdiChildActivate(object sender, EventArgs e)
        {
            if (sender is MainFormBase)
            {
                HoopsSheetView view = ((MainFormBase)sender).ActiveMdiChild as HoopsSheetView;
                if (view != null)
                {
                    HoopsPlanView planView = view.Viewing as HoopsPlanView;
                    if (planView != null &&
                        !(planView.ViewCache.UniqueDataForView is SheetViewData))
                    {
                        return;
                    }
                }
            }

            UpdateStationList(0);
        }

        private void SheetView_VisibleSheetChanged(object sender, VisibleSheetChangedEventArgs e)
        {
            UpdateStationList(0);
        }
        #endregion

        /// <summary>
        /// Pairs a mapped cross section with its formatted station text; ToString returns that
        /// text, which is what the station combo displays.
        /// </summary>
        public class MappedCrossSectionWrapper
        {
            #region private data
            private MappedCrossSection mMappedCrossSectionData = null;
            private string mDistance = "";
            #endregion

            #region constructor
            public MappedCrossSectionWrapper(MappedCrossSection mappedCrossSection, string distance)
            {
                this.mMappedCrossSectionData = mappedCrossSection;
                this.mDistance = distance;
            }
            #endregion

            #region public data
            public MappedCrossSection MappedCrossSectionData
            {
                get
                {
                    return this.mMappedCrossSectionData;
                }
            }
            #endregion

            #region public method
            public override string ToString()
            {
                return this.mDistance;
            }
            #endregion
        }

        /// <summary>
        /// Level picker that lists the project's levels and appends a temporary new-material entry
        /// while its drop-down is open; choosing that entry launches LevelManagerCmd, and model
        /// events keep the list in step with added, edited or deleted levels.
        /// </summary>
        private class TemplateLevelComboLocal : TemplateLevelCombo
        {
            private LevelContainer mLevelContainer;

            public TemplateLevelComboLocal()
            {
                // Static model events are subscribed on construction and detached in Dispose.
                ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(ModelEvents_LevelChanged);
                ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(ModelEvents_LevelChanged);
                ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(ModelEvents_LevelDeleted);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(ModelEvents_LevelChanged);
                    ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(ModelEvents_LevelChanged);
                    ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(ModelEvents_LevelDeleted);
                }

                base.Dispose(disposing);
            }

            public Level SelectingLevel
            {
                get
                {
                    return ((ComboBox)m_ComboBox).SelectedItem as Level;
                }
            }

            /// <summary>
            /// 0 stands for no level selected, and UpdateInputRule and LoadSettings treat it that
            /// way.
            /// </summary>
            public uint SelectedLevelSerial
            {
                get
                {
                    Level level = ((ComboBox)m_ComboBox).SelectedItem as Level;
                    if (level != null)
                    {
                        return level.SerialNumber;
                    }

                    return 0;
                }
            }

            /// <summary>
            /// Reading this property removes the new-material entry in every case, so it answers
            /// true only on the first read after that entry is chosen.
            /// </summary>
            public bool NewSelected
            {
                get
                {
                    ComboBox comboBox = (ComboBox)m_ComboBox;

                    if (comboBox.SelectedItem is string &&
                        (string)comboBox.SelectedItem == StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_NewMaterial)
                    {
                        comboBox.Items.Remove(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_NewMaterial);
                        return true;
                    }

                    comboBox.Items.Remove(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_NewMaterial);
                    return false;
                }
            }

            /// <summary>
            /// Works only after SetItem has loaded a level container; an unknown serial leaves the
            /// selection unchanged.
            /// </summary>
            public void SelectByLevelSerial(uint serial)
            {
                if (this.mLevelContainer == null)
                    return;

                if (this.mLevelContainer.Any(level => level.SerialNumber == serial))
                {
                    ((ComboBox)m_ComboBox).SelectedItem = this.mLevelContainer.FirstOrDefault(level => level.SerialNumber == serial);
                }
            }

            public void SetItem(Project project)
            {
                ComboBox comboBox = (ComboBox)m_ComboBox;

                comboBox.Items.Clear();

                // The project is kept in the base combo's project field, which
                // ModelEvents_LevelChanged reads.
                m_InputProject = project;
                this.mLevelContainer = LevelContainer.ProvideLevelContainer(project);

                if (this.mLevelContainer == null)
                    return;

                foreach (Level level in this.mLevelContainer)
                {
                    comboBox.Items.Add(level);
                }
            }

            /// <summary>
            /// The new-material entry exists only while the list is dropped down; DropDownClosed
            /// removes it through NewSelected.
            /// </summary>
            protected override void ComboBox_DropDown(object sender, EventArgs e)
            {
                base.ComboBox_DropDown(sender, e);
                ((ComboBox)m_ComboBox).Items.Add(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_NewMaterial);
            }

            protected override void ComboBox_DropDownClosed(object sender, EventArgs e)
            {
                base.ComboBox_DropDownClosed(sender, e);
                base.StatusMessage = string.Empty;

                // Choosing the new-material entry opens the level manager.
                if (NewSelected)
                {
                    new LevelManagerCmd().Execute(Array.Empty<object>());
                }
            }

            /// <summary>
            /// Draws level names, and the new-material text for any non-level item, using highlight
            /// colours for the selected row.
            /// </summary>
            protected override void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
            {
                ComboBox comboBox = (ComboBox)m_ComboBox;

                if (e.Index < 0 || e.Index >= comboBox.Items.Count)
                    return;

                Level level = comboBox.Items[e.Index] as Level;

                FontStyle fontStyle = e.Font.Style;
                Font font = new Font(e.Font, fontStyle);
                Brush textBrush = SystemBrushes.WindowText;
                Brush backBrush = SystemBrushes.Window;

                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    textBrush = SystemBrushes.HighlightText;
                    backBrush = SystemBrushes.Highlight;
                }

                e.Graphics.FillRectangle(backBrush, e.Bounds);

                if (level != null)
                {
                    e.Graphics.DrawString(level.Name, font, textBrush, e.Bounds, StringFormat.GenericDefault);
                }
                else
                {
                    e.Graphics.DrawString(StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_NewMaterial, font, textBrush, e.Bounds, StringFormat.GenericDefault);
                }

                e.DrawFocusRectangle();
            }

            private void ModelEvents_LevelChanged(object sender, EntityEventArgs e)
            {
                Project project = (Project)m_InputProject;
                if (project == null)
                    return;

                // On an added or edited entity that the project's level container knows as a
                // Level, the list is reloaded and that level selected, so a level created from the
                // level manager becomes the choice.
                ISnapIn entity = LevelContainer.ProvideLevelContainer(project).Lookup(e.EntitySerialNumber);
                if (entity == null)
                    return;

                if (entity is Level)
                {
                    SetItem(project);
                }

                ComboBox comboBox = (ComboBox)m_ComboBox;
                if (comboBox.Items.Contains(entity))
                {
                    comboBox.SelectedItem = entity;
                }
            }

            /// <summary>
            /// Removes a deleted level from the list by serial; deletions of other entities match
            /// nothing.
            /// </summary>
            private void ModelEvents_LevelDeleted(object sender, EntityEventArgs e)
            {
                ComboBox comboBox = (ComboBox)m_ComboBox;
                Level deletedLevel = null;

                foreach (object item in comboBox.Items)
                {
                    Level level = item as Level;
                    if (level != null && level.SerialNumber == e.EntitySerialNumber)
                    {
                        deletedLevel = level;
                    }
                }

                if (deletedLevel != null)
                {
                    comboBox.Items.Remove(deletedLevel);
                }
            }
        }
    }
}
