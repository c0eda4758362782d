/*
 * Runs a command panel where the user draws or picks a boundary line, merges each new stroke into
 * one boundary linestring in the project, and reports cut and fill volumes of a chosen cut/fill
 * surface inside that boundary. A finished streaming stroke reaches
 * ctrl_createLine_StreamingMouseUp. That handler picks one of two add paths by radio button. The
 * path validates input, then inside one undoable transaction syncs the boundary with the picker,
 * merges the stroke with a RegionBuilder, and writes the largest resulting region back into the
 * boundary linestring. UpdateReportCoords then computes the volumes and prepends a text report.
 * The field mBoundarySN links the calls, and zero means the next stroke starts a new boundary.
 */
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Sdk;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;
using Brimeto.Vce.Utils;
using Takeoff.Reports;
using Region = Brimeto.Vce.Geometry.Region.Region;
using Model3DClassificationTypes = Brimeto.Vce.Gem.SurfaceClassification;
using ValidateSnapInDelegate = System.Func<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, bool>;

namespace Takeoff.UI
{
    /// <summary>
    /// Command panel whose base class supplies the Ok and Cancel buttons. This class adds the
    /// stroke panel, the surface and boundary pickers, the report-mode combo and a read-only output
    /// box. Across draw operations it keeps the current boundary only as a serial number.
    /// </summary>
    public class ComputeRegionVolumeUI : CommandUI
    {
        /// <summary>
        /// Thrown when an entity that has to be changed or removed carries edit locks; its message
        /// is the lock reasons joined by newlines. The two add-to-region entry points catch it
        /// around their transaction and show it in a message box, so it does not leave the mouse-up
        /// handler.
        /// </summary>
        private class AddToEliminationRegionError : Exception
        {
            public AddToEliminationRegionError(string message) : base(message)
            {
            }
        }

        /// <summary>
        /// Matches, in order, the four entries of ctrlComboBox_ReportWhichCoords, because
        /// UpdateReportCoords casts SelectedIndex straight to this type; reordering either side
        /// changes which report lines are printed.
        /// </summary>
        private enum RegionReportShowMode
        {
            /// <summary>
            /// Prints volume, area and center of mass for both cut and fill.
            /// </summary>
            ReportAll = 0,
            /// <summary>
            /// Drops the area lines but keeps center of mass.
            /// </summary>
            ReportExcludeArea = 1,
            /// <summary>
            /// Drops center of mass but keeps the area lines.
            /// </summary>
            ReportExcludeCoM = 2,
            /// <summary>
            /// Leaves only the volume lines and, when it applies, the net volume line.
            /// </summary>
            ReportExcludeAreaCoM = 3
        }

        /// <summary>
        /// Key under which the chosen layer's serial number is stored; the constructor reads it and
        /// Dispose writes it back, so the dialog reopens on the last layer.
        /// </summary>
        private const string SETTINGNAME_LAYER = "ComputeRegionVolume_Layer";

        /// <summary>
        /// Key the line panel is given for remembering the name of the line being drawn.
        /// </summary>
        private const string SETTINGNAME_LINENAME = "ComputeRegionVolume_Name";

        private UltraExplorerBarContainerControl mTakeoffContainer;

        private UltraExplorerBarContainerControl mExclusionContainer;

        private Brimeto.Vce.UI.Controls.Layer mLayerControl;

        private Label mOutputTextBoxLabel;

        private StatusProvider mOutputTextBoxStatusProvider;

        private IContainer components;

        private UltraExplorerBar ultraExplorerBar_CreateLinePropertiesOrHelper;

        private CreateLinePanel ctrl_createLine;

        private LayerVisibilityProvider mLayerVisibilityProvider;

        private UltraExplorerBarContainerControl mOutputContainer;

        private Label label_ElimRegionEntityPicker;

        /// <summary>
        /// Chooses the surface whose volumes are reported; the constructor limits it to entities
        /// accepted by Comb_isValidElimRegEntity.
        /// </summary>
        private ComboBoxEntityPicker comboBoxEntityPicker_ElimRegionEntityPicker;

        private RichTextBox richTextBox_OutputTextBox;

        private Label label_ReportResultsTo;

        /// <summary>
        /// Chooses an existing polyseg to serve as the starting boundary; OK_Click clears it and
        /// IsValidUserInput checks it is closed and unlocked.
        /// </summary>
        private SelectEntity selectEntity_ElimRegionEntityPicker;

        private GroupBox groupBox_BldgPadOnly;

        private RadioButton radioButton_AddBuildingPadOnly;

        private RadioButton radioButton_AddNone;

        /// <summary>
        /// Selects a RegionReportShowMode by index; OnLoad starts it at the first entry.
        /// </summary>
        private ComboBox ctrlComboBox_ReportWhichCoords;

        /// <summary>
        /// Stays false until the constructor has finished wiring controls, so size changes raised
        /// while the form is built do not queue a deferred resize.
        /// </summary>
        private bool mAutoSizeEnabled = false;

        /// <summary>
        /// Raised at the start of the constructor and lowered at its end, so it is still true
        /// afterwards only when the design-mode branch was skipped; OnLoad then refreshes the
        /// controls.
        /// </summary>
        private bool mCreateLinesDefaultValueSet = false;

        /// <summary>
        /// Held so Dispose can save the layer selection; it stays null when built in design mode,
        /// which is why Dispose tests it.
        /// </summary>
        private ConstructionCommandsSettings mConstructionCommandsSettings;

        /// <summary>
        /// Built in the constructor for the group keyed Group_Exclusion, starting from that group's
        /// designer container height.
        /// </summary>
        private ExplorerBarStretchGroupHelper mExplorerBarStretchGroupHelper;

        /// <summary>
        /// Serial number of the linestring holding the merged boundary, or 0 when there is none.
        /// SelectLinestringFromSerialNumber and the merge methods set it. OK_Click, OnEntityDeleted
        /// and a stroke that does not join the boundary clear it.
        /// </summary>
        private uint mBoundarySN;

        /// <summary>
        /// Volume calculator created once with the project's region-builder gap tolerance and no
        /// surface; UpdateReportCoords gives it the chosen surface before each computation. It
        /// remains null in design mode.
        /// </summary>
        private readonly ComputeUserVolume mComputeVolume;

        /// <summary>
        /// Builds the controls first, since every later step touches them, then outside the
        /// designer restores settings, hooks callbacks and events, and creates the volume
        /// calculator. The two event subscriptions made here are removed in Dispose.
        /// </summary>
        public ComputeRegionVolumeUI(Brimeto.Vce.UI.Interfaces.ICommand command) : base(command)
        {
            InitializeComponent();

            IProject currentProject = GetCurrentCoreProject() as IProject;

            mCreateLinesDefaultValueSet = true;

            if (!base.DesignMode)
            {
                TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(currentProject as Project);
                // Restore the past inputs on the dialog.
                mConstructionCommandsSettings =
                    ConstructionCommandsSettings.ProvideObject(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
                // Serial number of a layer saved from an earlier run; SelectBySerialNumber
                // resolves it against the current project.
                uint elevLayerSN = mConstructionCommandsSettings.GetUInt32(SETTINGNAME_LAYER);

                mLayerControl.SelectBySerialNumber(elevLayerSN, currentProject as Project);
                // Strokes are drawn in the world view's coordinate system, to which the panel is
                // locked.
                ctrl_createLine.LockedCoordinateSystem =
                    ((WorldView) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(
                        MandatoryContainers.World)).CoordinateSystemDefinition;
                // Filters the surface picker to cut/fill maps and to models classified as
                // cut/fill.
                comboBoxEntityPicker_ElimRegionEntityPicker.ValidateSnapInCallback =
                    new ValidateSnapInDelegate(Comb_isValidElimRegEntity);
                // Lets the picker start the cut/fill map command so a surface can be created from
                // the dialog.
                comboBoxEntityPicker_ElimRegionEntityPicker.NewCmdCallback =
                    new NewCmdDelegate(CreateSurfaceCutFillMapCmd.RunThisCmd);
                ctrl_createLine.NameLabelText =
                    AssemblyContext.GetResourceString("ComputeRegionVolume_Name", true);
                ctrl_createLine.NameSettingKey = SETTINGNAME_LINENAME;
                // Same string as SETTINGNAME_LAYER, so the panel and this dialog share one stored
                // layer.
                ctrl_createLine.LayerSettingKey = "ComputeRegionVolume_Layer";
                ctrl_createLine.CommandCaption = command.CleanCaption();
                SetFocusToFirstCtrl();
                UpdateControls();
                // Fills in any missing streaming filter size before a streaming stroke can be
                // drawn.
                ResetLayers();
                SetCloseLineMode();

                // The surface is left null here and supplied per report through UpdateCutFillMap.
                mComputeVolume = new ComputeUserVolume(takeoffSettings.RegionBuilderGapTolerance, (Model3D)null);


                // Set up the explorer bar for the eliminating regions part.
                mExplorerBarStretchGroupHelper = new ExplorerBarStretchGroupHelper(this,
                    ultraExplorerBar_CreateLinePropertiesOrHelper,
                    ultraExplorerBar_CreateLinePropertiesOrHelper.Groups["Group_Exclusion"].Settings.ContainerHeight,
                    "Group_Exclusion", null);

                // The surface picker searches stored entities of these two types;
                // Comb_isValidElimRegEntity then narrows models to cut/fill ones.
                Type[] storedTypeSearchPath = new Type[2];
                storedTypeSearchPath[0] = typeof(SurfaceCutFillMap);
                storedTypeSearchPath[1] = typeof(Model3D);
                comboBoxEntityPicker_ElimRegionEntityPicker.SetEntityType(storedTypeSearchPath, false);
                // Only polyseg entities can be picked as a boundary, which lets IsValidUserInput
                // go straight to its closure check.
                selectEntity_ElimRegionEntityPicker.AddTypeFilter(typeof(IPolyseg));

                // Lets the dialog forget its boundary when that linestring is deleted elsewhere.
                ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(OnEntityDeleted);


                ctrl_createLine.CreateLinePanelHelper = new PolylineCreateLinePanelHelper();
                // Each completed streaming stroke goes to ctrl_createLine_StreamingMouseUp, which
                // merges it into the boundary.
                ctrl_createLine.StreamingMouseUp += new CreateLinePanel.StreamingMouseUpEventHandler(ctrl_createLine_StreamingMouseUp);

                // From here on, size changes of the line panel are copied into its container.
                mAutoSizeEnabled = true;
                mCreateLinesDefaultValueSet = false;
            }
        }

        /// <summary>
        /// Picker filter that accepts any cut/fill map, and a model only when it is classified as
        /// cut/fill; everything else, null included, is rejected.
        /// </summary>
        private bool Comb_isValidElimRegEntity(ISnapIn entity)
        {
            if (entity is SurfaceCutFillMap)
            {
                return true;
            }

            Model3D mod = entity as Model3D;
            if (mod != null && mod.Classification == Model3DClassificationTypes.CutFill)
            {
                return true;
            }

            return false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComputeRegionVolumeUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.mTakeoffContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.label_ElimRegionEntityPicker = new System.Windows.Forms.Label();
            this.comboBoxEntityPicker_ElimRegionEntityPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.mOutputTextBoxStatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.mOutputTextBoxLabel = new System.Windows.Forms.Label();
            this.mLayerControl = new Brimeto.Vce.UI.Controls.Layer();
            this.label_ReportResultsTo = new System.Windows.Forms.Label();
            this.selectEntity_ElimRegionEntityPicker = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.ctrlComboBox_ReportWhichCoords = new System.Windows.Forms.ComboBox();
            this.groupBox_BldgPadOnly = new System.Windows.Forms.GroupBox();
            this.radioButton_AddBuildingPadOnly = new System.Windows.Forms.RadioButton();
            this.radioButton_AddNone = new System.Windows.Forms.RadioButton();
            this.mExclusionContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ctrl_createLine = new Brimeto.Vce.UI.Controls.CreateLinePanel();
            this.mOutputContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.richTextBox_OutputTextBox = new System.Windows.Forms.RichTextBox();
            this.ultraExplorerBar_CreateLinePropertiesOrHelper = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.mLayerVisibilityProvider = new Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider(this.components);
            this.ButtonPanel.SuspendLayout();
            this.mTakeoffContainer.SuspendLayout();
            this.groupBox_BldgPadOnly.SuspendLayout();
            this.mExclusionContainer.SuspendLayout();
            this.mOutputContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar_CreateLinePropertiesOrHelper)).BeginInit();
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.OK_Click);
            // 
            // mTakeoffContainer
            // 
            this.mTakeoffContainer.Controls.Add(this.label_ElimRegionEntityPicker);
            this.mTakeoffContainer.Controls.Add(this.comboBoxEntityPicker_ElimRegionEntityPicker);
            this.mTakeoffContainer.Controls.Add(this.mOutputTextBoxLabel);
            this.mTakeoffContainer.Controls.Add(this.mLayerControl);
            this.mTakeoffContainer.Controls.Add(this.label_ReportResultsTo);
            this.mTakeoffContainer.Controls.Add(this.selectEntity_ElimRegionEntityPicker);
            this.mTakeoffContainer.Controls.Add(this.ctrlComboBox_ReportWhichCoords);
            this.mTakeoffContainer.Controls.Add(this.groupBox_BldgPadOnly);
            resources.ApplyResources(this.mTakeoffContainer, "mTakeoffContainer");
            this.mTakeoffContainer.Name = "mTakeoffContainer";
            // 
            // label_ElimRegionEntityPicker
            // 
            resources.ApplyResources(this.label_ElimRegionEntityPicker, "label_ElimRegionEntityPicker");
            this.label_ElimRegionEntityPicker.BackColor = System.Drawing.Color.Transparent;
            this.label_ElimRegionEntityPicker.Name = "label_ElimRegionEntityPicker";
            // 
            // comboBoxEntityPicker_ElimRegionEntityPicker
            // 
            resources.ApplyResources(this.comboBoxEntityPicker_ElimRegionEntityPicker, "comboBoxEntityPicker_ElimRegionEntityPicker");
            this.comboBoxEntityPicker_ElimRegionEntityPicker.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxEntityPicker_ElimRegionEntityPicker.CustomNoEntityText = "";
            this.comboBoxEntityPicker_ElimRegionEntityPicker.Name = "comboBoxEntityPicker_ElimRegionEntityPicker";
            this.comboBoxEntityPicker_ElimRegionEntityPicker.StatusProvider = this.mOutputTextBoxStatusProvider;
            this.comboBoxEntityPicker_ElimRegionEntityPicker.UseSelectionEngine = true;
            // 
            // mOutputTextBoxLabel
            // 
            resources.ApplyResources(this.mOutputTextBoxLabel, "mOutputTextBoxLabel");
            this.mOutputTextBoxLabel.BackColor = System.Drawing.Color.Transparent;
            this.mOutputTextBoxLabel.Name = "mOutputTextBoxLabel";
            // 
            // mLayerControl
            // 
            resources.ApplyResources(this.mLayerControl, "mLayerControl");
            this.mLayerControl.BackColor = System.Drawing.Color.Transparent;
            this.mLayerVisibilityProvider.SetLayerVisibilityProvider(this.mLayerControl, this.mLayerVisibilityProvider);
            this.mLayerControl.Name = "mLayerControl";
            this.mLayerControl.StatusProvider = this.mOutputTextBoxStatusProvider;
            this.mLayerControl.UseUndoMarkers = true;
            // 
            // label_ReportResultsTo
            // 
            resources.ApplyResources(this.label_ReportResultsTo, "label_ReportResultsTo");
            this.label_ReportResultsTo.BackColor = System.Drawing.Color.Transparent;
            this.label_ReportResultsTo.Name = "label_ReportResultsTo";
            // 
            // selectEntity_ElimRegionEntityPicker
            // 
            resources.ApplyResources(this.selectEntity_ElimRegionEntityPicker, "selectEntity_ElimRegionEntityPicker");
            this.selectEntity_ElimRegionEntityPicker.AutoSelect = false;
            this.selectEntity_ElimRegionEntityPicker.AutoTabInGrid = false;
            this.selectEntity_ElimRegionEntityPicker.BackColor = System.Drawing.Color.Transparent;
            this.selectEntity_ElimRegionEntityPicker.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.selectEntity_ElimRegionEntityPicker.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CrossHair;
            this.selectEntity_ElimRegionEntityPicker.IncludeTypeDescription = true;
            this.selectEntity_ElimRegionEntityPicker.Name = "selectEntity_ElimRegionEntityPicker";
            this.selectEntity_ElimRegionEntityPicker.ReadOnly = true;
            this.selectEntity_ElimRegionEntityPicker.TabsNeeded = 0;
            this.selectEntity_ElimRegionEntityPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.comboBoxEntityPicker_ElimRegionEntityPicker_ValueChanged);
            // 
            // ctrlComboBox_ReportWhichCoords
            // 
            resources.ApplyResources(this.ctrlComboBox_ReportWhichCoords, "ctrlComboBox_ReportWhichCoords");
            this.ctrlComboBox_ReportWhichCoords.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlComboBox_ReportWhichCoords.FormattingEnabled = true;
            this.ctrlComboBox_ReportWhichCoords.Items.AddRange(new object[] {
            resources.GetString("ctrlComboBox_ReportWhichCoords.Items"),
            resources.GetString("ctrlComboBox_ReportWhichCoords.Items1"),
            resources.GetString("ctrlComboBox_ReportWhichCoords.Items2"),
            resources.GetString("ctrlComboBox_ReportWhichCoords.Items3")});
            this.ctrlComboBox_ReportWhichCoords.Name = "ctrlComboBox_ReportWhichCoords";
            // 
            // groupBox_BldgPadOnly
            // 
            resources.ApplyResources(this.groupBox_BldgPadOnly, "groupBox_BldgPadOnly");
            this.groupBox_BldgPadOnly.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_BldgPadOnly.Controls.Add(this.radioButton_AddBuildingPadOnly);
            this.groupBox_BldgPadOnly.Controls.Add(this.radioButton_AddNone);
            this.groupBox_BldgPadOnly.Name = "groupBox_BldgPadOnly";
            this.groupBox_BldgPadOnly.TabStop = false;
            // 
            // radioButton_AddBuildingPadOnly
            // 
            resources.ApplyResources(this.radioButton_AddBuildingPadOnly, "radioButton_AddBuildingPadOnly");
            this.radioButton_AddBuildingPadOnly.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_AddBuildingPadOnly.Name = "radioButton_AddBuildingPadOnly";
            this.radioButton_AddBuildingPadOnly.TabStop = true;
            this.radioButton_AddBuildingPadOnly.UseVisualStyleBackColor = false;
            // 
            // radioButton_AddNone
            // 
            resources.ApplyResources(this.radioButton_AddNone, "radioButton_AddNone");
            this.radioButton_AddNone.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_AddNone.Name = "radioButton_AddNone";
            this.radioButton_AddNone.UseVisualStyleBackColor = false;
            // 
            // Exclusion
            // 
            this.mExclusionContainer.Controls.Add(this.ctrl_createLine);
            resources.ApplyResources(this.mExclusionContainer, "Exclusion");
            this.mExclusionContainer.Name = "Exclusion";
            // 
            // ctrl_createLine
            // 
            resources.ApplyResources(this.ctrl_createLine, "ctrl_createLine");
            this.ctrl_createLine.AutoIncrementName = true;
            this.ctrl_createLine.BackColor = System.Drawing.Color.Transparent;
            this.ctrl_createLine.LayerControl = this.mLayerControl;
            this.ctrl_createLine.Name = "ctrl_createLine";
            this.ctrl_createLine.NewButtonControl = this.Ok;
            this.ctrl_createLine.StatusProvider = this.mOutputTextBoxStatusProvider;
            this.ctrl_createLine.UseElevation = false;
            this.ctrl_createLine.AnchorPointChanged += new System.EventHandler(this.ctrl_createLine_AnchorPointChanged);
            this.ctrl_createLine.LineEnded += new System.Windows.Forms.MethodInvoker(this.ctrl_createLine_LineEnded);
            this.ctrl_createLine.SizeChanged += new System.EventHandler(this.OnCreateLineSizeChanged);
            // 
            // mOutputContainer
            // 
            this.mOutputContainer.Controls.Add(this.richTextBox_OutputTextBox);
            resources.ApplyResources(this.mOutputContainer, "mOutputContainer");
            this.mOutputContainer.Name = "mOutputContainer";
            // 
            // richTextBox_OutputTextBox
            // 
            this.richTextBox_OutputTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox_OutputTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.richTextBox_OutputTextBox, "richTextBox_OutputTextBox");
            this.richTextBox_OutputTextBox.Name = "richTextBox_OutputTextBox";
            this.richTextBox_OutputTextBox.ReadOnly = true;
            // 
            // ultraExplorerBar_CreateLinePropertiesOrHelper
            // 
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.AnimationEnabled = false;
            appearance1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Appearance = appearance1;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Controls.Add(this.mTakeoffContainer);
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Controls.Add(this.mExclusionContainer);
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Controls.Add(this.mOutputContainer);
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.UltraOutlook;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSpacing = 4;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Margins.Bottom = 4;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Margins.Left = 4;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Margins.Right = 4;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Margins.Top = 4;
            resources.ApplyResources(this.ultraExplorerBar_CreateLinePropertiesOrHelper, "ultraExplorerBar_CreateLinePropertiesOrHelper");
            ultraExplorerBarGroup1.Container = this.mTakeoffContainer;
            ultraExplorerBarGroup1.Key = "Options";
            ultraExplorerBarGroup1.Settings.ContainerHeight = 92;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup1)).ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.mExclusionContainer;
            ultraExplorerBarGroup2.Key = "Group_Exclusion";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 100;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup2)).ForceApplyResources = "";
            ultraExplorerBarGroup3.Container = this.mOutputContainer;
            ultraExplorerBarGroup3.Key = "Output";
            ultraExplorerBarGroup3.Settings.ContainerHeight = 106;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup3)).ForceApplyResources = "";
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaInnerMargins.Left = 3;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaInnerMargins.Top = 3;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaInnerMargins.Right = 3;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.Name = "ultraExplorerBar_CreateLinePropertiesOrHelper";
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.ShowDefaultContextMenu = false;
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.OnGroupCollapsing);
            // 
            // ComputeRegionVolumeUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ultraExplorerBar_CreateLinePropertiesOrHelper);
            this.Name = "ComputeRegionVolumeUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ultraExplorerBar_CreateLinePropertiesOrHelper, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar_CreateLinePropertiesOrHelper)).EndInit();
            this.ultraExplorerBar_CreateLinePropertiesOrHelper.ResumeLayout(false);
            this.mTakeoffContainer.ResumeLayout(false);
            this.mTakeoffContainer.PerformLayout();
            this.groupBox_BldgPadOnly.ResumeLayout(false);
            this.groupBox_BldgPadOnly.PerformLayout();
            this.mExclusionContainer.ResumeLayout(false);
            this.mOutputContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Removes the constructor's subscriptions and finishes any stroke in progress before the
        /// components are disposed. Only when the settings object exists does it save the selected
        /// layer's serial for the next session.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ctrl_createLine.StreamingMouseUp -= new CreateLinePanel.StreamingMouseUpEventHandler(this.ctrl_createLine_StreamingMouseUp);

                ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(OnEntityDeleted);
                this.ctrl_createLine.EndLine();

                if (components != null)
                {
                    components.Dispose();
                }

                if (mConstructionCommandsSettings != null)
                {
                    mConstructionCommandsSettings.SetUInt32(SETTINGNAME_LAYER, mLayerControl.SelectedSerialNumber());
                }
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes the exclusion container at once rather than deferred, so the first layout already
        /// matches the line panel. It then picks the building-pad option, which sends strokes
        /// through the union path, and the first report mode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InnerCreateLineSizeChanged();

            if (mCreateLinesDefaultValueSet)
            {
                UpdateControls();
            }

            radioButton_AddBuildingPadOnly.Checked = true;

            ctrlComboBox_ReportWhichCoords.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears mBoundarySN only when the deleted entity is the boundary itself, so the next
        /// stroke starts a new boundary instead of looking up a serial that no longer exists.
        /// </summary>
        private void OnEntityDeleted(Object obj, EntityEventArgs e)
        {
            if (mBoundarySN != 0)
            {
                if (mBoundarySN == e.EntitySerialNumber)
                {
                    mBoundarySN = 0;
                }
            }
        }

        /// <summary>
        /// The designer turns the expansion indicator off for the whole bar, so a group that does
        /// not override that setting resolves to false and its collapse is cancelled.
        /// </summary>
        private void OnGroupCollapsing(Object sender, CancelableGroupEventArgs e)
        {
            // Don't allow the expanded group to collapse.
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Makes sure the project's streaming coordinate filter has a usable length and width. Only
        /// NaN values are replaced, each independently, by 0.5; for example a NaN length and a
        /// width of 2 become 0.5 and 2. When both are already numbers, or no project is open,
        /// nothing changes.
        /// </summary>
        private void ResetLayers()
        {
            IProject currentProject = GetCurrentCoreProject() as IProject;

            if (currentProject == null)
            {
                return;
            }

            Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings constructionCommandsSettings =
                Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(currentProject as Project);
            Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.StreamingCoordinateFilter streamingCoordinateFilter
                = constructionCommandsSettings.StreamingCoordinateFilterSettings;

            if (!double.IsNaN(streamingCoordinateFilter.FilterLength)
                && !double.IsNaN(streamingCoordinateFilter.FilterWidth))
            {
                return;
            }

            if (double.IsNaN(streamingCoordinateFilter.FilterLength))
            {
                streamingCoordinateFilter.FilterLength = .5;
            }

            if (double.IsNaN(streamingCoordinateFilter.FilterWidth))
            {
                streamingCoordinateFilter.FilterWidth = .5;
            }
        }

        private void SetCloseLineMode()
        {
            ctrl_createLine.CloseLineMode = default(CreateLinePanel.CloseLineModes);
        }

        private void OnHelpClicked(Object sender, EventArgs e)
        {
            
        }

        private void SetFocusToFirstCtrl()
        {
            ctrl_createLine.FocusAfterAddPointControl = null;
            ctrl_createLine.FocusAfterEndLineControl = null;
        }

        private void selectEntity_ElimRegionEntityPicker_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            SetEliminationRegionToShow();
        }

        private void renderGraphicsAndShowReult_Click(object sender, EventArgs e)
        {
            SetEliminationRegionToShow();
        }

        private bool SetEliminationRegionToShow()
        {
            return false;
        }

        /// <summary>
        /// Ignores size events raised before the constructor enables auto-sizing, and otherwise
        /// defers the resize through BeginInvoke so it runs after the current size change has been
        /// handled.
        /// </summary>
        private void OnCreateLineSizeChanged(Object sender, EventArgs e)
        {
            if (!mAutoSizeEnabled)
            {
                return;
            }

            BeginInvoke(new MethodInvoker(InnerCreateLineSizeChanged));
        }

        /// <summary>
        /// Copies the panel's height onto its container and keeps the container's width. It writes
        /// only when the heights differ, which avoids a needless resize.
        /// </summary>
        private void InnerCreateLineSizeChanged()
        {
            if (mExclusionContainer.Size.Height != ctrl_createLine.Size.Height)
            {
                mExclusionContainer.Size =
                    new Size(mExclusionContainer.Size.Width, ctrl_createLine.Size.Height);
            }
        }

        private void ctrl_createLine_AnchorPointChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the boundary picker and forgets the current boundary, so the next stroke starts a
        /// new region; the boundary linestring itself stays in the project. Without an open project
        /// nothing is reset.
        /// </summary>
        void OK_Click(object sender, System.EventArgs e)
        {
            IProject currentProject = GetCurrentCoreProject() as IProject;

            if (currentProject == null)
            {
                return;
            }

            selectEntity_ElimRegionEntityPicker.SetEntity(0U, currentProject);
            mBoundarySN = 0U;
        }

        void Cancel_Click(object sender, System.EventArgs e)
        {
            this.CloseCommand();
        }

        private void RequestControlUpdate()
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            UpdateLineState();
        }

        private void radioButton_AddBuildingPadOnly_CheckedChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            UpdateLineState();
        }

        private void ctrl_createLine_LineEnded()
        {
            if (BrimetoOffice.TheOffice.CurrentProject == null)
            {
                return;
            }

            UpdateLineState();
        }

        private void UpdateLineState()
        {
            _ = ctrl_createLine.LineInProgress;
        }

        /// <summary>
        /// Computes the cut and fill volumes of the model inside lin and prepends a text block to
        /// the output box. It prints nothing when either argument is null or the calculator returns
        /// no result. Which area and center-of-mass lines appear depends on the selected report
        /// mode.
        /// </summary>
        private void UpdateReportCoords(ISnapIn lin, Model3D model)
        {
            if (lin == null || model == null)
            {
                return;
            }

            Project project = GetCurrentCoreProject() as Project;

            if (mComputeVolume != null)
            {
                // The calculator was built without a surface, so the chosen model has to be set
                // before ComputeVolume runs.
                mComputeVolume.UpdateCutFillMap(model);
            }

            DtmVolumes.Results results = mComputeVolume != null ? mComputeVolume.ComputeVolume(lin) : null;

            if (results == null)
            {
                return;
            }

            // The line's serial number is the label unless the entity carries a name.
            string lineName = ((IUnique)lin).SerialNumber.ToString();
            IName namedLine = lin as IName;
            if (namedLine != null)
            {
                lineName = namedLine.Name;
            }

            Area areaUnit = (Area)project.Units.Area;
            Volume volumeUnit = (Volume)project.Units.Volume;
            Coordinate coordinateUnit = (Coordinate)project.Units.Coordinate;
            string lineBreak = "\n";
            // The index is cast directly, so an index of -1 would match none of the modes and
            // print volume lines only.
            RegionReportShowMode showMode = (RegionReportShowMode)ctrlComboBox_ReportWhichCoords.SelectedIndex;

            string format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportName", true);
            string report = string.Format(format, lineName) + lineBreak;

            // Only the first entry of the cut volume array is reported. A volume of 0.001 or less
            // counts as none, and its whole block, area and center of mass included, is left out.
            double cutVolume = results.volumesCut[0];
            if (cutVolume > 0.001)
            {
                format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportCutVolume", true);
                report = report + string.Format(format, volumeUnit.Format(cutVolume)) + lineBreak;

                if (showMode == RegionReportShowMode.ReportAll || showMode == RegionReportShowMode.ReportExcludeCoM)
                {
                    format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportCutArea", true);
                    report = report + string.Format(format, areaUnit.Format(results.areaCut)) + lineBreak;
                }

                if (mComputeVolume != null
                    && (showMode == RegionReportShowMode.ReportAll || showMode == RegionReportShowMode.ReportExcludeArea))
                {
                    // Center of mass is read from the calculator after ComputeVolume and skipped
                    // when its X or Y is NaN.
                    Point3D cutCenterOfMass = mComputeVolume.CutCoM;
                    if (!double.IsNaN(cutCenterOfMass.X) && !double.IsNaN(cutCenterOfMass.Y))
                    {
                        format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportCenterOfMass", true);
                        report = report + string.Format(format, coordinateUnit.Format(mComputeVolume.CutCoM)) + lineBreak;
                    }
                }
            }

            // Fill follows the same rules as cut: first array entry, the 0.001 threshold, and
            // mode-dependent area and center-of-mass lines.
            double fillVolume = results.volumesFill[0];
            if (fillVolume > 0.001)
            {
                format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportFillVolume", true);
                report = report + string.Format(format, volumeUnit.Format(fillVolume)) + lineBreak;

                if (showMode == RegionReportShowMode.ReportAll || showMode == RegionReportShowMode.ReportExcludeCoM)
                {
                    format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportFillArea", true);
                    report = report + string.Format(format, areaUnit.Format(results.areaFill)) + lineBreak;
                }

                if (mComputeVolume != null
                    && (showMode == RegionReportShowMode.ReportAll || showMode == RegionReportShowMode.ReportExcludeArea))
                {
                    Point3D fillCenterOfMass = mComputeVolume.FillCoM;
                    if (!double.IsNaN(fillCenterOfMass.X) && !double.IsNaN(fillCenterOfMass.Y))
                    {
                        format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportCenterOfMass", true);
                        report = report + string.Format(format, coordinateUnit.Format(mComputeVolume.FillCoM)) + lineBreak;
                    }
                }
            }

            // A net line needs both volumes present and the smaller one above 1% of the larger.
            // For cut 500 and fill 100, 100/500 = 0.2 gives a net cut of 400. For cut 500 and fill
            // 3, 0.006 prints no net line, and neither do equal volumes.
            if (cutVolume > 0.001 && fillVolume > 0.001)
            {
                if (cutVolume > fillVolume && fillVolume / cutVolume > 0.01)
                {
                    double netCut = cutVolume - fillVolume;
                    format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportNetVolume", true);
                    report = report + string.Format(format, volumeUnit.Format(netCut),
                        AssemblyContext.GetResourceString("ComputeRegionVolume_ReportCut", true)) + lineBreak;
                }
                else if (fillVolume > cutVolume && cutVolume / fillVolume > 0.01)
                {
                    double netFill = fillVolume - cutVolume;
                    format = AssemblyContext.GetResourceString("ComputeRegionVolume_ReportNetVolume", true);
                    report = report + string.Format(format, volumeUnit.Format(netFill),
                        AssemblyContext.GetResourceString("ComputeRegionVolume_ReportFill", true)) + lineBreak;
                }
            }

            // The newest report goes on top, separated from older ones by a dashed line.
            string previousReport = richTextBox_OutputTextBox.Text;
            if (previousReport.Length > 0)
            {
                richTextBox_OutputTextBox.Text = report + "--------" + lineBreak + previousReport;
                return;
            }

            richTextBox_OutputTextBox.Text = report;
        }

        /// <summary>
        /// Sends each finished streaming stroke to one merge path by option. The none option uses
        /// the path that snaps inner ends onto the boundary, and the building-pad option uses the
        /// path that unions regions. If neither option is checked, the stroke is not merged.
        /// </summary>
        private void ctrl_createLine_StreamingMouseUp()
        {
            if (radioButton_AddNone.Checked)
            {
                AddToElimRegionFromPoints();
            }
            else if (radioButton_AddBuildingPadOnly.Checked)
            {
                AddToElimRegionFromLines();
            }
        }

        /// <summary>
        /// Validates, ends the stroke, and inside one transaction syncs the boundary from the
        /// picker and merges the stroke. Afterwards it reports volumes for the updated boundary. A
        /// lock error shows a message and skips the report.
        /// </summary>
        private void AddToElimRegionFromPoints()
        {
            if (!IsValidUserInput())
            {
                return;
            }

            IProject currentProject = GetCurrentCoreProject() as IProject;

            if (currentProject == null)
            {
                return;
            }

            // The name of the line depends on what's in the name setting.
            string lineName = ctrl_createLine.NameOfLine;

            ISnapIn newMovedLine = ctrl_createLine.EndLine();

            ITransactionControl transactionManager = currentProject.TransactionManager;
            // The begin mark groups all changes into one undoable command named after the command
            // caption; the end mark follows only after the memento commits.
            transactionManager.AddBeginMark(CommandGranularity.Command, base.Command.Caption);

            try
            {
                using (TransactMethodCall lMemento = new TransactMethodCall((ITransactionCollector)transactionManager))
                {
                    // Syncs mBoundarySN with the picker first, so the merge works against the
                    // picked boundary when one is set.
                    SelectLinestringFromSerialNumber();
                    AddToEliminationRegionLine(newMovedLine, lineName);
                    lMemento.Commit();
                }

                transactionManager.AddEndMark(CommandGranularity.Command);
            }
            catch (AddToEliminationRegionError e)
            {
                VceMessageBox.Show(e.Message, Command.CleanCaption());
                return;
            }

            // The boundary is looked up again by serial because the merge may have replaced it
            // with a new linestring.
            Model3D model = (Model3D)comboBoxEntityPicker_ElimRegionEntityPicker.SelectedEntity();
            Linestring newMovedLinestring =
                (((IProjectInternals)currentProject).Concordance.Lookup(mBoundarySN)) as Linestring;
            UpdateReportCoords(newMovedLinestring, model);
        }

        /// <summary>
        /// Merges the new line into the elimination region and writes the largest resulting region
        /// into the boundary linestring.
        /// </summary>
        private void AddToEliminationRegionLine(ISnapIn newMovedLine, string lineName)
        {
            IProject currentProject = GetCurrentCoreProject() as IProject;

            if (currentProject == null)
            {
                return;
            }

            // Only foreign CAD polylines are merged; any other entity leaves without changes.
            Brimeto.Vce.ForeignCad.PolyLine polyLine = newMovedLine as PolyLine;
            if (polyLine == null)
            {
                return;
            }

            var linetoolsUtil = new RegionBuilder();
            bool clearBoundary = false;
            PolySeg existingRegionPolyseg = null;

            if (mBoundarySN != 0U)
            {
                IPolyseg existingRegionToolsEntity =
                    ((IProjectInternals)currentProject).Concordance.Lookup(mBoundarySN) as IPolyseg;

                if (existingRegionToolsEntity != null)
                {
                    // Works on a clone, so snapping and region building do not touch the boundary
                    // entity before it is cleared and refilled.
                    existingRegionPolyseg = existingRegionToolsEntity.ComputePolySeg().Clone() as PolySeg;
                    if (existingRegionPolyseg != null && existingRegionPolyseg.NumberOfNodes > 0)
                    {
                        // Marks that the stroke is being merged into an existing boundary, which
                        // means the stroke entity is removed at the end.
                        clearBoundary = true;

                        linetoolsUtil.Add(existingRegionPolyseg);
                    }
                }
            }

            PolySeg newPolySegInput = (polyLine.ComputePolySeg().Clone() as PolySeg);
            bool inputAdded = false;
            bool joinsExistingRegion = true;

            if (newPolySegInput != null && newPolySegInput.NumberOfNodes > 0)
            {
                inputAdded = true;

                if (mBoundarySN != 0U)
                {
                    if (existingRegionPolyseg != null)
                    {
                        Intersections intersections = new Intersections();
                        // With fewer than two crossings the stroke is first treated as not
                        // joining. Each end lying inside the boundary is then projected onto it,
                        // the stroke is extended there, and the end is moved onto the projected
                        // point. Any extension that does not report AlreadyThere makes the stroke
                        // count as joining.
                        if (!existingRegionPolyseg.Intersect(newPolySegInput, intersections) ||
                            intersections.Count < 2)
                        {
                            // No intersections, or only one intersection point.
                            joinsExistingRegion = false;

                            if (existingRegionPolyseg.PointInPolyseg(newPolySegInput.FirstNode.Point) == MergeRegion.Internal)
                            {
                                Segment associatedSegment;
                                double distanceAlongExisting;
                                Point3D projectedPoint;
                                double offsetFromExisting;
                                Vector3D normalVector;
                                double extendDistance;
                                Side side;
                                if (existingRegionPolyseg.FindPointFromPoint(newPolySegInput.FirstNode.Point, 
                                    out associatedSegment, out distanceAlongExisting, out projectedPoint, out offsetFromExisting,
                                    out normalVector, out extendDistance, out side))
                                {
                                    MergeRegion mergeResult =
                                        newPolySegInput.ExtendStart(false, true, extendDistance, true);
                                    if (mergeResult != MergeRegion.AlreadyThere)
                                    {
                                        joinsExistingRegion = true;
                                        // Puts the start exactly on the boundary after the
                                        // extension, so the builder sees the two touching.
                                        newPolySegInput.FirstNode.Point = projectedPoint;
                                    }
                                }

                            }

                            if (existingRegionPolyseg.PointInPolyseg(newPolySegInput.LastNode.Point) == MergeRegion.Internal)
                            {
                                Segment associatedSegment;
                                double distanceAlongExisting;
                                Point3D projectedPoint;
                                double offsetFromExisting;
                                Vector3D normalVector;
                                double extendDistance;
                                Side side;
                                if (existingRegionPolyseg.FindPointFromPoint(newPolySegInput.LastNode.Point, 
                                    out associatedSegment, out distanceAlongExisting, out projectedPoint, out offsetFromExisting,
                                    out normalVector, out extendDistance, out side))
                                {
                                    MergeRegion mergeResult =
                                        newPolySegInput.ExtendEnd(false, true, extendDistance, true);
                                    if (mergeResult != MergeRegion.AlreadyThere)
                                    {
                                        joinsExistingRegion = true;
                                        // Puts the end exactly on the boundary, as done above for
                                        // the start.
                                        newPolySegInput.LastNode.Point = projectedPoint;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This is the boundary itself that's passed in. So let's close it off if it isn't closed.
                    if (!newPolySegInput.IsClosed)
                    {
                        // Closing lets a first stroke enclose a region on its own.
                        newPolySegInput.Close(true);
                    }
                }

                linetoolsUtil.Add(newPolySegInput);
            }

            // Builds regions from everything added, that is the existing boundary and the adjusted
            // stroke.
            linetoolsUtil.Build();

            if (mBoundarySN != 0U)
            {
                if (inputAdded && !joinsExistingRegion)
                {
                    // The line doesn't join the existing region, so it starts a new one.
                    mBoundarySN = 0U;
                    // With mBoundarySN at 0 the second call takes the new-boundary path, closing
                    // the stroke and turning it into its own linestring, so it cannot recurse
                    // again. The old boundary is left as it was, since nothing has been cleared
                    // yet.
                    AddToEliminationRegionLine(newMovedLine, "");
                    return;
                }

                if (lineName.Length > 0)
                {
                    // Puts the captured name back into the panel.
                    ctrl_createLine.NameOfLine = lineName;
                }
            }
            else
            {
                // For a first stroke, the drawn line is converted into a closed linestring that
                // replaces it and becomes the boundary; a locked stroke throws here.
                Linestring newLinestring = SelectExistingLinestring(((IUnique)newMovedLine).SerialNumber, currentProject);
                if (newLinestring != null)
                {
                    mBoundarySN = newLinestring.SerialNumber;
                }
            }

            // Stops when no boundary exists, for example because the stroke could not be
            // converted.
            if (mBoundarySN == 0U)
            {
                return;
            }

            Linestring existingLinestring =
                (((IProjectInternals)currentProject).Concordance.Lookup(mBoundarySN)) as Linestring;

            // Clearing must precede the refill, since FillLinestringFromRegion only appends
            // elements.
            ClearEliminationRegion(existingLinestring);
            ReadOnlyCollection<Region> regions = linetoolsUtil.Regions();
            int largestIndex = 0;

            if (regions.Count == 0)
            {
                return;
            }

            // Keeps only the largest region and drops the rest. For areas 12, 40 and 7 the loop
            // picks index 1; if no area exceeds 0, index 0 is used.
            if (regions.Count > 1)
            {
                double largestArea = 0.0;
                for (int i = 0; i < regions.Count; i += 1)
                {
                    Region region = regions[i];
                    if (region.Area() > largestArea)
                    {
                        largestIndex = i;
                        largestArea = region.Area();
                    }
                }
            }

            FillLinestringFromRegion(existingLinestring, regions[largestIndex]);

            if (clearBoundary)
            {
                // Removes the stroke only when it was merged into an existing boundary; for a
                // first stroke it was already replaced by the new linestring.
                RemoveInputLine(currentProject, newMovedLine);
            }
        }

        /// <summary>
        /// Removes the stroke from the World container if it is still there. A locked stroke throws
        /// AddToEliminationRegionError, which the caller's catch shows to the user.
        /// </summary>
        private void RemoveInputLine(IProject currentProject, ISnapIn inputLine)
        {
            IMemberManagement world = currentProject.GetMemberContainer(MandatoryContainers.World);

            if (!((ICollectionOfEntities)world).Contains(((IUnique)inputLine).SerialNumber))
            {
                return;
            }

            IEditLockReasonCollection locks = EditLockingManager.GetAllLocks(
                BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, inputLine);
            if (locks.IsEmpty == false)
            {
                string message = string.Join(Environment.NewLine, locks.GetReasons().ToArrayCast<string>());
                throw new AddToEliminationRegionError(message);
            }

            world.Remove(((IUnique)inputLine).SerialNumber);
        }

        /// <summary>
        /// Refuses a locked boundary by throwing, then empties it. It removes elements from last to
        /// first so that removing one does not shift the indexes still to be visited.
        /// </summary>
        private void ClearEliminationRegion(Linestring linestringShownToTheUser)
        {
            if (linestringShownToTheUser == null)
            {
                return;
            }

            // Check if the line is locked.
            IEditLockReasonCollection locks = EditLockingManager.GetAllLocks(
                BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, linestringShownToTheUser);
            if (locks.IsEmpty == false)
            {
                string message = string.Join(Environment.NewLine, locks.GetReasons().ToArrayCast<string>());
                throw new AddToEliminationRegionError(message);
            }

            if (linestringShownToTheUser.ElementCount > 0)
            {
                // First clear out any elements in the region line.
                for (int i = linestringShownToTheUser.ElementCount - 1; i >= 0; i -= 1)
                {
                    linestringShownToTheUser.RemoveElementAt(i);
                }
            }
        }

        /// <summary>
        /// Clears both pickers' errors first so old messages do not linger. It requires a model
        /// classified as cut/fill; when no boundary is picked, that alone is enough. A picked
        /// boundary must be a polyseg, closed and unlocked. Each failure sets an error on its
        /// control and returns false, and only surface failures move the focus.
        /// </summary>
        bool IsValidUserInput()
        {
            mOutputTextBoxStatusProvider.SetError(comboBoxEntityPicker_ElimRegionEntityPicker, string.Empty);
            mOutputTextBoxStatusProvider.SetError(selectEntity_ElimRegionEntityPicker, string.Empty);

            Model3D model = (Model3D)comboBoxEntityPicker_ElimRegionEntityPicker.SelectedEntity();

            if (model == null)
            {
                mOutputTextBoxStatusProvider.SetError(
                    comboBoxEntityPicker_ElimRegionEntityPicker, AssemblyContext.GetResourceString("Compute_ComputeStrings18", true));
                comboBoxEntityPicker_ElimRegionEntityPicker.Focus();
                return false;
            }

            if (model.Classification != Model3DClassificationTypes.CutFill)
            {
                mOutputTextBoxStatusProvider.SetError(
                    comboBoxEntityPicker_ElimRegionEntityPicker, AssemblyContext.GetResourceString("Compute_ComputeStrings18", true));
                comboBoxEntityPicker_ElimRegionEntityPicker.Focus();
                return false;
            }

            if (selectEntity_ElimRegionEntityPicker.SerialNumber == 0U)
            {
                // No elimination line was selected, it's nothing we need to check.
                return true;
            }

            IProject currentProject = GetCurrentCoreProject() as IProject;

            if (currentProject == null)
            {
                // A missing project counts as invalid input.
                return false;
            }

            ISnapIn ele = ((IProjectInternals)currentProject).Concordance.Lookup(selectEntity_ElimRegionEntityPicker.SerialNumber);
            IPolyseg polyline = ele as IPolyseg;

            if (polyline == null)
            {
                mOutputTextBoxStatusProvider.SetError(
                    selectEntity_ElimRegionEntityPicker, 
                    AssemblyContext.GetResourceString("BuildingEdge_StringZ02", true));
                return false;
            }

            PolySeg ps = polyline.ComputePolySeg();
            if (ps == null || !ps.IsClosed)
            {
                mOutputTextBoxStatusProvider.SetError(
                    selectEntity_ElimRegionEntityPicker, AssemblyContext.GetResourceString("Compute_ComputeStrings8", true));
                return false;
            }

            // Lock and protected checks.
            IEditLockReasonCollection locks = EditLockingManager.GetAllLocks(
                BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, ele);
            if (locks.IsEmpty == false)
            {
                string message = string.Join(Environment.NewLine, locks.GetReasons().ToArrayCast<string>());
                mOutputTextBoxStatusProvider.SetError(
                    selectEntity_ElimRegionEntityPicker, message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This will reset the mBoundarySN to be exactly as given from the selectEntity_ElimRegionEntityPicker.
        /// </summary>
        void SelectLinestringFromSerialNumber()
        {
            IProject proj = GetCurrentCoreProject() as IProject;

            if (proj == null)
            {
                return;
            }

            ISnapIn lin = ((IProjectInternals)proj).Concordance.Lookup(selectEntity_ElimRegionEntityPicker.SerialNumber);

            if (lin == null)
            {
                return;
            }

            // A picked entity that is not a linestring is converted into one that replaces it, and
            // the picker is pointed at the new serial so later lookups find it.
            Linestring linestring = lin as Linestring;
            if (linestring == null)
            {
                linestring = SelectExistingLinestring(lin.SerialNumber, proj);
                selectEntity_ElimRegionEntityPicker.SetEntity(linestring.SerialNumber, proj);
            }

            mBoundarySN = linestring.SerialNumber;
        }

        /// <summary>
        /// Handler attached in InitializeComponent to the boundary picker's value change. After
        /// validation it selects the boundary in the global selection and reports the volumes
        /// inside it. It returns quietly when no boundary is picked or no project is open.
        /// </summary>
        private void comboBoxEntityPicker_ElimRegionEntityPicker_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!IsValidUserInput())
            {
                return;
            }

            Model3D model = (Model3D)comboBoxEntityPicker_ElimRegionEntityPicker.SelectedEntity();

            if (model == null)
            {
                return;
            }

            if (selectEntity_ElimRegionEntityPicker.SerialNumber == 0U)
            {
                return;
            }

            IProject proj = GetCurrentCoreProject() as IProject;

            if (proj == null)
            {
                return;
            }

            ISnapIn lin = ((IProjectInternals)proj).Concordance.Lookup(selectEntity_ElimRegionEntityPicker.SerialNumber);
            if (lin == null)
            {
                return;
            }

            // The selection is cleared first so that only the boundary ends up selected.
            GlobalSelection.Clear();
            ((ISelectionOfEntities)GlobalSelection.Items(proj)).Add(lin.SerialNumber);

            UpdateReportCoords(lin, model);
        }

        /// <summary>
        /// Refuses a locked target by throwing. Otherwise it linearizes the region's outline with
        /// the project's horizontal and vertical proximity tolerances and maximum segment length,
        /// and appends one straight segment with an XYZ location per node, in node order. Null
        /// inputs or a missing project leave the linestring untouched.
        /// </summary>
        private void FillLinestringFromRegion(Linestring existingLinestring, Region reg)
        {
            IProject currentProject = GetCurrentCoreProject() as IProject;

            if (currentProject == null || existingLinestring == null || reg == null)
            {
                return;
            }

            IEditLockReasonCollection editLockReasonCollection =
                EditLockingManager.GetAllLocks(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject,
                    existingLinestring);

            if (editLockReasonCollection.IsEmpty == false)
            {
                IReadOnlyCollection<string> readOnlyCollection = editLockReasonCollection.GetReasons();
                throw new AddToEliminationRegionError(
                    string.Join(System.Environment.NewLine, readOnlyCollection.ToArrayCast<string>()));
            }

            PolySeg polyseg = reg.AreaPolyseg();

            IModel3DCompSettings settings =
                Model3DCompSettings.ProvideSettingsObject(currentProject as Project);

            int outPutARCTangentEndPts = 27;
            Node node = polyseg.Linearize(
                settings.HorzProximityTolerance, settings.VertProximityTolerance,
                settings.MaximumSegmentLength, outPutARCTangentEndPts, null, false, 0).FirstNode;

            while (node != null)
            {
                IElement newElement = ElementFactory.Create(typeof(IStraightSegment), typeof(IXYZLocation));
                existingLinestring.AppendElement(newElement);
                ((IXYZLocation)newElement).Position = node.Point;
                node = node.Next;
            }
        }

        /// <summary>
        /// Interprets whether dialog input is valid and if so, does the region elimination.
        /// </summary>
        void AddToElimRegionFromLines()
        {
            // Same flow as AddToElimRegionFromPoints, but the merge unions the resulting regions
            // before keeping the largest.
            if (!IsValidUserInput())
            {
                return;
            }

            IProject proj = GetCurrentCoreProject() as IProject;

            if (proj == null)
            {
                return;
            }

            // The name of the line depends on what's in the name setting.
            string lineName = ctrl_createLine.NameOfLine;
            // Ends the stroke only after the name is read, since the merge writes that name back
            // into the panel.
            ISnapIn newMovedLine = ctrl_createLine.EndLine();

            ITransactionControl transactionManager = proj.TransactionManager;

            string cmdCaption = Command.Caption;

            transactionManager.AddBeginMark(CommandGranularity.Command, cmdCaption);

            try
            {
                using (TransactMethodCall lMemento = new TransactMethodCall((ITransactionCollector)transactionManager))
                {
                    // Syncs mBoundarySN with the picker before merging, as in the other path.
                    SelectLinestringFromSerialNumber();
                    AddToEliminationRegionFromLinesSelectLineIfExists(newMovedLine, lineName);
                    lMemento.Commit();
                }

                transactionManager.AddEndMark(CommandGranularity.Command);
            }
            catch (AddToEliminationRegionError e)
            {
                VceMessageBox.Show(e.Message, Command.CleanCaption());
                return;
            }


            // Reports for the boundary as it stands after the merge, looked up again by serial.
            Model3D model = (Model3D)comboBoxEntityPicker_ElimRegionEntityPicker.SelectedEntity();
            Linestring newMovedLinestring =
                (((IProjectInternals)proj).Concordance.Lookup(mBoundarySN)) as Linestring;
            UpdateReportCoords(newMovedLinestring, model);
        }

        /// <summary>
        /// Joins the new line with the elimination region and writes the largest union of the
        /// resulting regions into the boundary linestring.
        /// </summary>
        void AddToEliminationRegionFromLinesSelectLineIfExists(ISnapIn maybeLineToAdd, string lineName)
        {
            IProject currentProject = GetCurrentCoreProject() as IProject;

            if (currentProject == null)
            {
                return;
            }

            Brimeto.Vce.ForeignCad.PolyLine polyLine = maybeLineToAdd as PolyLine;
            if (polyLine == null)
            {
                return;
            }

            var linetoolsUtil = new RegionBuilder();
            bool clearBoundary = false;
            PolySeg existingRegionPolyseg = null;

            if (mBoundarySN != 0U)
            {
                IPolyseg existingRegionToolsEntity =
                    ((IProjectInternals)currentProject).Concordance.Lookup(mBoundarySN) as IPolyseg;

                if (existingRegionToolsEntity != null)
                {
                    existingRegionPolyseg = existingRegionToolsEntity.ComputePolySeg().Clone() as PolySeg;
                    if (existingRegionPolyseg != null && existingRegionPolyseg.NumberOfNodes > 0)
                    {
                        // Marks the stroke for removal, since its geometry is being merged into
                        // the existing boundary.
                        clearBoundary = true;

                        linetoolsUtil.Add(existingRegionPolyseg);
                    }
                }
            }

            PolySeg newPolySegInput = (polyLine.ComputePolySeg().Clone() as PolySeg);
            bool inputAdded = false;
            bool joinsExistingRegion = true;

            if (newPolySegInput != null && newPolySegInput.NumberOfNodes > 0)
            {
                inputAdded = true;

                if (mBoundarySN != 0U)
                {
                    if (existingRegionPolyseg != null)
                    {
                        Intersections intersections = new Intersections();
                        // Unlike the other merge path, any crossing counts as joining and no
                        // crossing starts a new boundary. Inner ends are snapped only when at
                        // least one crossing exists, and snapping never changes
                        // joinsExistingRegion.
                        if (!existingRegionPolyseg.Intersect(newPolySegInput, intersections) ||
                            intersections.Count == 0)
                        {
                            joinsExistingRegion = false;
                        }
                        else
                        {
                            if (existingRegionPolyseg.PointInPolyseg(newPolySegInput.FirstNode.Point) == MergeRegion.Internal)
                            {
                                Segment associatedSegment;
                                double distanceAlongExisting;
                                Point3D projectedPoint;
                                double offsetFromExisting;
                                Vector3D normalVector;
                                double extendDistance;
                                Side side;
                                // Because of the short-circuit, the start is extended only when a
                                // projection onto the boundary was found.
                                if (existingRegionPolyseg.FindPointFromPoint(newPolySegInput.FirstNode.Point,
                                    out associatedSegment, out distanceAlongExisting, out projectedPoint, out offsetFromExisting,
                                    out normalVector, out extendDistance, out side)
                                    && newPolySegInput.ExtendStart(false, true, extendDistance, true) != MergeRegion.AlreadyThere)
                                {
                                    newPolySegInput.FirstNode.Point = projectedPoint;
                                }
                            }

                            if (existingRegionPolyseg.PointInPolyseg(newPolySegInput.LastNode.Point) == MergeRegion.Internal)
                            {
                                Segment associatedSegment;
                                double distanceAlongExisting;
                                Point3D projectedPoint;
                                double offsetFromExisting;
                                Vector3D normalVector;
                                double extendDistance;
                                Side side;
                                if (existingRegionPolyseg.FindPointFromPoint(newPolySegInput.LastNode.Point,
                                    out associatedSegment, out distanceAlongExisting, out projectedPoint, out offsetFromExisting,
                                    out normalVector, out extendDistance, out side)
                                    && newPolySegInput.ExtendEnd(false, true, extendDistance, true) != MergeRegion.AlreadyThere)
                                {
                                    newPolySegInput.LastNode.Point = projectedPoint;
                                }
                            }
                        }
                    }
                }
                else if (!newPolySegInput.IsClosed)
                {
                    // Only a first stroke is closed, so that it encloses a region by itself.
                    newPolySegInput.Close(true);
                }

                linetoolsUtil.Add(newPolySegInput);
            }

            linetoolsUtil.Build();

            if (mBoundarySN != 0U)
            {
                if (inputAdded && !joinsExistingRegion)
                {
                    // The line doesn't touch the existing region, so it starts a new one.
                    mBoundarySN = 0U;
                    // Recursion ends after one step, as in AddToEliminationRegionLine, because
                    // mBoundarySN is now 0.
                    AddToEliminationRegionFromLinesSelectLineIfExists(maybeLineToAdd, "");
                    return;
                }

                if (lineName.Length > 0)
                {
                    ctrl_createLine.NameOfLine = lineName;
                }
            }
            else
            {
                Linestring newLinestring = SelectExistingLinestring(((IUnique)maybeLineToAdd).SerialNumber, currentProject);
                if (newLinestring != null)
                {
                    mBoundarySN = newLinestring.SerialNumber;
                }
            }

            if (mBoundarySN == 0U)
            {
                return;
            }

            Linestring existingLinestring =
                ((IProjectInternals)currentProject).Concordance.Lookup(mBoundarySN) as Linestring;

            ClearEliminationRegion(existingLinestring);
            ReadOnlyCollection<Region> regions = linetoolsUtil.Regions();
            // Copies the regions into a list for Union, so regions that overlap merge into one
            // before the largest is chosen.
            List<Region> regionsToUnite = new List<Region>();
            foreach (Region region in regions)
            {
                regionsToUnite.Add(region);
            }

            regions = Brimeto.Vce.Geometry.Region.Region.Union(regionsToUnite);
            int largestIndex = 0;

            if (regions.Count == 0)
            {
                return;
            }

            // Picks the largest united region by area; for areas 12, 40 and 7 it picks index 1.
            if (regions.Count > 1)
            {
                double largestArea = 0.0;
                for (int i = 0; i < regions.Count; i += 1)
                {
                    Region region = regions[i];
                    if (region.Area() > largestArea)
                    {
                        largestIndex = i;
                        largestArea = region.Area();
                    }
                }
            }

            FillLinestringFromRegion(existingLinestring, regions[largestIndex]);

            if (clearBoundary)
            {
                // Removes the stroke only after an existing boundary has absorbed it.
                RemoveInputLine(currentProject, maybeLineToAdd);
            }
        }

        #region Lines
        /// <summary>
        /// Converts an entity into a new closed, filled Linestring in the World container and swaps
        /// the original serial for the new one. It returns null unless the entity is both a polyseg
        /// and a linear view member, and throws when the entity is locked.
        /// </summary>
        private Linestring SelectExistingLinestring(uint serialNumber, IProject proj)
        {
            ISnapIn ele = ((IProjectInternals)proj).Concordance.Lookup(serialNumber);
            IPolyseg lPolyseg = ele as IPolyseg;
            ILinearViewMember linearViewMember = ele as ILinearViewMember;

            if (lPolyseg == null || linearViewMember == null)
            {
                return null;
            }

            IEditLockReasonCollection editLockReasonCollection =
                EditLockingManager.GetAllLocks(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, ele);
            if (!editLockReasonCollection.IsEmpty)
            {
                IReadOnlyCollection<string> readOnlyCollection = editLockReasonCollection.GetReasons();
                throw new AddToEliminationRegionError(
                    string.Join(System.Environment.NewLine, readOnlyCollection.ToArrayCast<string>()));
            }

            Linestring existingLinestring = (Linestring)proj.GetMemberContainer(MandatoryContainers.World).Add(typeof(Linestring));
            ((ILinestringModifier)linearViewMember).ModifyLinestring((ILinestringTarget)existingLinestring);
            Vector3D normal = existingLinestring.Normal;

            // Only a normal whose Z is exactly -1 triggers conversion to world coordinates; other
            // normals are left unchanged.
            if (normal.Z == -1.0)
            {
                existingLinestring.ConvertToWCSfromNegativeZocs();
            }

            existingLinestring.Closed = true;
            existingLinestring.FillColor = Polygon.DefaultFillColor;
            existingLinestring.DrawSolidFill = true;
            existingLinestring.FillTransparency = Convert.ToByte(0.15);

            // Swaps the source entity's serial for the new linestring's, so the source is replaced
            // by the boundary linestring.
            proj.ReplaceEntity(serialNumber, new uint[] { existingLinestring.SerialNumber });

            return existingLinestring;
        }
        #endregion

        private static ISnapIn LookupEntity(uint serialNumber)
        {
            IProjectInternals coreProject = GetCurrentCoreProject();

            if (coreProject != null)
            {
                return coreProject.Concordance.Lookup(serialNumber);
            }

            return null;
        }

        /// <summary>
        /// Returns null when no UI project is open.
        /// </summary>
        private static IProjectInternals GetCurrentCoreProject()
        {
            UIProject currentProject = BrimetoOffice.TheOffice.CurrentProject;

            if (currentProject != null)
            {
                return currentProject.VceCoreProject;
            }

            return null;
        }
    }
}
