/*
 * Runs the docked panel of a crack editing command with four tabs: add points to or create cracks,
 * change one point or segment of a picked crack, delete crack points inside an area, and combine
 * crack ends inside an area. Control events and the OK button call the apply methods, which wrap
 * each model change between BeginTransaction and EndTransaction so it forms one undo group. The
 * mIgnoreEvents flag mutes handlers while the reset methods set controls. The delete and combine
 * tabs share the mAnchorPoints list, which each reset replaces. Options are read on Load and
 * written back after most option changes, after OK and on disposal.
 */
namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinExplorerBar;
    using GARTEBEX.UI.CrackCommands.MeasureCracks.Form;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Alignment.CrackModel;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Data.Construction.Settings;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Geometry.PolySeg;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.GraphicsEngine;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.ProgressBar;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.UI;
    using Brimeto.Vce.UI.BaseCommands;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Hoops;
    using Brimeto.Vce.UI.UIManager;

    /// <summary>
    /// This is the UI for the EditCrackCmd command used for editing cracks.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class EditCrackCmdUI : HighlightingCommandUI
    {
        #region "Constants"

        /// <summary>
        /// Display precision for auto skip width.
        /// </summary>
        private const double DisplayPrecisionAutoSkipWidth = 1d;

        /// <summary>
        /// Display precision for skip width.
        /// </summary>
        private const double DisplayPrecisionSkipWidth = 0.01;

        /// <summary>
        /// Add command AutoSkipWidth Setting Name.
        /// </summary>
        private const string mAddAutoSkipWidth = "EditCrackCmd.AddAutoSkipWidth";

        /// <summary>
        /// Add command DisplayBaum Setting Name.
        /// </summary>
        private const string mAddDisplayBaum = "EditCrackCmd.AddDisplayBaum";

        /// <summary>
        /// Add command DefaultWidth Setting Name.
        /// </summary>
        private const string mAddDefaultWidth = "EditCrackCmd.AddDefaultWidth";

        /// <summary>
        /// Change command AutoSkipWidth Setting Name.
        /// </summary>
        private const string mChangeAutoSkipWidth = "EditCrackCmd.ChangeAutoSkipWidth";

        /// <summary>
        /// Change command AutoSkipCoord Setting Name.
        /// </summary>
        private const string mChangeAutoSkipCoord = "EditCrackCmd.ChangeAutoSkipCoord";

        /// <summary>
        /// Change command DisplayBaum Setting Name.
        /// </summary>
        private const string mChangeDisplayBaum = "EditCrackCmd.ChangeDisplayBaum";

        /// <summary>
        /// Change command DefaultWidth Setting Name.
        /// </summary>
        private const string mChangeDefaultWidth = "EditCrackCmd.ChangeDefaultWidth";

        /// <summary>
        /// Delete Area Mode Setting Name.
        /// </summary>
        private const string mDeleteAreaMode = "EditCrackCmd.DeleteAreaMode";

        /// <summary>
        /// Combine Area Mode Setting Name.
        /// </summary>
        private const string mCombineAreaMode = "EditCrackCmd.CombineAreaMode";

        /// <summary>
        /// Cut Cracks Setting Name.
        /// </summary>
        private const string mCutCracksSetting = "EditCrackCmd.CutCracks";

        /// <summary>
        /// Remove Whole Cracks Setting Name.
        /// </summary>
        private const string mRemoveWholeCracks = "EditCrackCmd.RemoveWholeCracks";

        /// <summary>
        /// Combine Threshold Setting Name.
        /// </summary>
        private const string mCombineThreshold = "EditCrackCmd.CombineThreshold";

        /// <summary>
        /// Combine By Auto Skip Threshold Setting Name.
        /// </summary>
        private const string mCombineAutoSkipThreshold = "EditCrackCmd.CombineAutoSkipThreshold";

        #endregion "Constants"

        #region "Controls"

        private System.ComponentModel.IContainer components;
        private StatusProvider statusProvider;
        /// <summary>
        /// Hosts the single explorer bar group whose container holds the tab control and the crack
        /// visibility check box.
        /// </summary>
        private UltraExplorerBar uiMainContainer;
        private UltraExplorerBarContainerControl container;
        private System.Windows.Forms.Panel tabGroup;
        private System.Windows.Forms.TabControl tabExplorerElements;
        /// <summary>
        /// Each click inverts the visibility of all cracks through Move_CheckedChanged; the code
        /// does not read this box's checked state.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnableMove;
        private System.Windows.Forms.Panel pnlCurrentPointUIPage;
        private System.Windows.Forms.Label label3;
        private Brimeto.Vce.UI.Controls.Layer lblSelectElmLayer;
        private LayerVisibilityProvider layerVisibilityProvider;
        private CrackPointUICtrl crackPointUICtrlSelectElm;
        private System.Windows.Forms.Panel pnlElmPointUIPage;
        private System.Windows.Forms.Label lblSelElmEntityElmPtPage;
        private SelectEntity cbSelElmEntityElmPtPage;
        private CrackPointUICtrl crackPointUICtrlColorLinearElmPtPage;
        private System.Windows.Forms.Panel pnlAutoSkipPage;
        private System.Windows.Forms.GroupBox grbAddModifyCracksAutoSkipPage;
        /// <summary>
        /// On the delete tab, checking this button selects a rectangle area (mDeleteByRectangle
        /// true), while its sibling rdbAddCrackAutoSkipPage selects a polygon area.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbChangeCrackAutoSkipPage;
        private System.Windows.Forms.RadioButton rdbAddCrackAutoSkipPage;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Coordinate input of the delete tab; each accepted value is added to mAnchorPoints as a
        /// corner of the delete area.
        /// </summary>
        private CoordinateEdit editAutoSkipCoordAutoSkipPage;
        /// <summary>
        /// Mirrors mCutCracks, the delete option that cuts cracks instead of removing their points.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoSkipCoordAutoSkipPage;
        /// <summary>
        /// Mirrors mAutoRemoveWholeCrack, the delete option that removes every crack touched by the
        /// area.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoSkipWidthAutoSkipPage;
        private System.Windows.Forms.Panel pnlAreaModePage;
        private System.Windows.Forms.GroupBox grbMethodCombineAreaMode;
        /// <summary>
        /// On the combine tab, checking this button selects a rectangle area (mCombineByRectangle
        /// true), and rdbByAutoSkipCombineAreaModePage selects a polygon area.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbByCoordinateCombineAreaModePage;
        private System.Windows.Forms.RadioButton rdbByAutoSkipCombineAreaModePage;
        private System.Windows.Forms.Label lblCombineAreaModePage;
        /// <summary>
        /// Coordinate input of the combine tab; each accepted value is added to mAnchorPoints as a
        /// corner of the combine area.
        /// </summary>
        private CoordinateEdit coordinateCtrlCombineAreaModePage;
        /// <summary>
        /// Holds the combine threshold; its AutoTabExtSkip flag decides whether a completed area is
        /// combined at once, and its minimum is set to 0.01.
        /// </summary>
        private DistanceEdit distanceEditCombineAreaModePage;
        /// <summary>
        /// The four pages are added in the order tabPageByPage, tabPageCurrentPanel, tabPageAuto,
        /// tabPageAreaMode, so selected indices 0 to 3 pick the add, change, delete and combine
        /// branches in OK_Click and ResetCurrentPage.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageByPage;
        private System.Windows.Forms.TabPage tabPageCurrentPanel;
        private System.Windows.Forms.TabPage tabPageAuto;
        private System.Windows.Forms.TabPage tabPageAreaMode;
        private System.Windows.Forms.Label label4;

        #endregion "Controls"

        #region "Private Members"

        /// <summary>
        /// Flag - Whether control events are currently ignored.
        /// </summary>
        private bool mIgnoreEvents;

        /// <summary>
        /// Project object corresponding to current command.
        /// </summary>
        private Project mProject;

        /// <summary>
        /// Transaction control object for grouped commands.
        /// </summary>
        private ITransactionControl mTransactionControl;

        /// <summary>
        /// Constant Settings.
        /// </summary>
        private ConstructionCommandsSettings mConstructionSetting;

        /// <summary>
        /// Crack end that is currently extended.
        /// </summary>
        private CrackEnd mCrackEnd;

        /// <summary>
        /// Remember the layer user selected.
        /// </summary>
        private uint mLayer;

        /// <summary>
        /// Whether subscribed to events from cracks.
        /// </summary>
        private bool mSubscribedToCracks;

        /// <summary>
        /// Crack to change.
        /// </summary>
        private CrackElm mSelectedCrack;

        /// <summary>
        /// Nearest segment of the selected crack.
        /// </summary>
        private int mSegmentIndex;

        /// <summary>
        /// Selected point of the selected crack.
        /// </summary>
        private int mPointIndex;

        /// <summary>
        /// Progress bar of the running combination.
        /// </summary>
        internal IProgressBarControl m_ProgressBar;

        /// <summary>
        /// Whether the combine area is given by a rectangle.
        /// </summary>
        private bool mCombineByRectangle;

        /// <summary>
        /// Threshold distance for combining cracks.
        /// </summary>
        private double mAutoCombineDistance;

        /// <summary>
        /// Whether the delete area is given by a rectangle.
        /// </summary>
        private bool mDeleteByRectangle;

        /// <summary>
        /// Whether to cut cracks instead of removing their points.
        /// </summary>
        private bool mCutCracks;

        /// <summary>
        /// Whether to remove cracks automatically.
        /// </summary>
        private bool mAutoRemoveWholeCrack;

        /// <summary>
        /// List of anchor points that the handler accepted.
        /// </summary>
        private List<Point3D> mAnchorPoints = new List<Point3D>();

        #endregion "Private Members"

        #region "Constructor"

        /// <summary>
        /// Initializes a new instance of the EditCrackCmdUI class.
        /// </summary>
        /// <param name="command">The command that owns this UI class.</param>
        public EditCrackCmdUI(Brimeto.Vce.UI.Interfaces.ICommand command)
            : base(command)
        {
            // Controls must exist before the crack point controls are initialized and the pages
            // reset; settings are not read here but in InitSetting on Load, once the project is
            // taken.
            this.InitializeComponent();
            // Done with events muted, so the initial values of the two crack point controls do not
            // start any edit.
            this.InitializeCrackPointControls();
            // Layer 0 stays in use unless LoadGlobalSetting finds a non-zero stored layer.
            this.mLayer = 0;
            this.InitializeSelectCrackUI();
            // Sets mPointIndex and mSegmentIndex to -1, the value ApplyChangedCrackPoint treats as
            // nothing selected.
            this.ResetChangePage();
            // Starts the shared mAnchorPoints list empty before either area tab is used.
            this.ResetDeletePage();
            this.ResetCombinePage();
        }

        #endregion "Constructor"

        #region "Initialization Methods"

        /// <summary>
        /// Initialize Focus.
        /// </summary>
        internal void InitializeFocus()
        {
            // Clears the current crack end and the add page's point, serial number and anchors,
            // then focuses the add page input.
            this.InitializeSelectCrackUI();
        }

        #endregion "Initialization Methods"

        #region "Management Code"

        /// <summary>
        /// Called when [load].
        /// </summary>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Only the base behavior runs here; the settings are loaded by InitSetting, which
            // InitializeComponent attaches to the Load event.
            base.OnLoad(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Cracks left hidden by this panel's toggle are made visible again before the panel
            // goes away, so closing the command does not keep them hidden.
            if (!this.IsShowCracks())
            {
                this.ToggleCracksVisibility();
            }

            // Clearing the selection, hiding the highlights and saving run for both values of
            // disposing.
            GlobalSelection.Clear();
            this.HideHighlight();
            // Saves nothing when Load never ran, because mProject is still null then.
            this.SaveGlobalSetting();

            if (disposing)
            {
                // Detaches the EntityDeleted handler so that deletions after disposal no longer
                // reach this panel.
                this.UnsubscribeEvents();
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion "Management Code"

        #region "UI Setting Code"

        /// <summary>
        /// Load Handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void InitSetting(object sender, EventArgs e)
        {
            // The project is taken only here, on Load, so settings, lookups and transactions that
            // use mProject depend on Load having run first.
            this.mProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            // Get Constant Setting
            this.mConstructionSetting = ConstructionCommandsSettings.ProvideObject(this.mProject);

            // Must follow the two assignments above: LoadGlobalSetting needs mConstructionSetting,
            // and its layer selection and distance display need mProject.
            this.LoadGlobalSetting();
            this.cbSelElmEntityElmPtPage.AddTypeFilter(typeof(CrackElm));
            // Running snaps are switched off for both area coordinate inputs, so each anchor is
            // the coordinate given rather than a snapped one.
            this.editAutoSkipCoordAutoSkipPage.RunningSnapsOverride = new SnapMode[] { SnapMode.None };
            this.coordinateCtrlCombineAreaModePage.RunningSnapsOverride = new SnapMode[] { SnapMode.None };
            this.tabExplorerElements.SelectedIndexChanged += new EventHandler(this.TabExplorerElements_SelectedIndexChanged);
            // Applies the subscription rule once for the tab already shown, because
            // SelectedIndexChanged only fires on later tab changes.
            this.UpdateEventSubscription(this.tabExplorerElements.SelectedIndex);
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCrackCmdUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            this.container = new UltraExplorerBarContainerControl();
            this.tabGroup = new System.Windows.Forms.Panel();
            this.tabExplorerElements = new System.Windows.Forms.TabControl();
            this.tabPageByPage = new System.Windows.Forms.TabPage();
            this.pnlCurrentPointUIPage = new System.Windows.Forms.Panel();
            this.crackPointUICtrlSelectElm = new CrackPointUICtrl();
            this.statusProvider = new StatusProvider(this.components);
            this.lblSelectElmLayer = new Brimeto.Vce.UI.Controls.Layer();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageCurrentPanel = new System.Windows.Forms.TabPage();
            this.pnlElmPointUIPage = new System.Windows.Forms.Panel();
            this.cbSelElmEntityElmPtPage = new SelectEntity();
            this.lblSelElmEntityElmPtPage = new System.Windows.Forms.Label();
            this.crackPointUICtrlColorLinearElmPtPage = new CrackPointUICtrl();
            this.tabPageAuto = new System.Windows.Forms.TabPage();
            this.pnlAutoSkipPage = new System.Windows.Forms.Panel();
            this.chkAutoSkipWidthAutoSkipPage = new System.Windows.Forms.CheckBox();
            this.chkAutoSkipCoordAutoSkipPage = new System.Windows.Forms.CheckBox();
            this.editAutoSkipCoordAutoSkipPage = new CoordinateEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.grbAddModifyCracksAutoSkipPage = new System.Windows.Forms.GroupBox();
            this.rdbChangeCrackAutoSkipPage = new System.Windows.Forms.RadioButton();
            this.rdbAddCrackAutoSkipPage = new System.Windows.Forms.RadioButton();
            this.tabPageAreaMode = new System.Windows.Forms.TabPage();
            this.pnlAreaModePage = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.distanceEditCombineAreaModePage = new DistanceEdit();
            this.coordinateCtrlCombineAreaModePage = new CoordinateEdit();
            this.lblCombineAreaModePage = new System.Windows.Forms.Label();
            this.grbMethodCombineAreaMode = new System.Windows.Forms.GroupBox();
            this.rdbByCoordinateCombineAreaModePage = new System.Windows.Forms.RadioButton();
            this.rdbByAutoSkipCombineAreaModePage = new System.Windows.Forms.RadioButton();
            this.chkEnableMove = new System.Windows.Forms.CheckBox();
            this.uiMainContainer = new UltraExplorerBar();
            this.layerVisibilityProvider = new LayerVisibilityProvider(this.components);
            this.ButtonPanel.SuspendLayout();
            this.container.SuspendLayout();
            this.tabGroup.SuspendLayout();
            this.tabExplorerElements.SuspendLayout();
            this.tabPageByPage.SuspendLayout();
            this.pnlCurrentPointUIPage.SuspendLayout();
            this.tabPageCurrentPanel.SuspendLayout();
            this.pnlElmPointUIPage.SuspendLayout();
            this.tabPageAuto.SuspendLayout();
            this.pnlAutoSkipPage.SuspendLayout();
            this.grbAddModifyCracksAutoSkipPage.SuspendLayout();
            this.tabPageAreaMode.SuspendLayout();
            this.pnlAreaModePage.SuspendLayout();
            this.grbMethodCombineAreaMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiMainContainer)).BeginInit();
            this.uiMainContainer.SuspendLayout();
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
            // container
            // 
            this.container.Controls.Add(this.tabGroup);
            this.container.Controls.Add(this.chkEnableMove);
            resources.ApplyResources(this.container, "container");
            this.container.Name = "container";
            // 
            // tabGroup
            // 
            this.tabGroup.Controls.Add(this.tabExplorerElements);
            resources.ApplyResources(this.tabGroup, "tabGroup");
            this.tabGroup.Name = "tabGroup";
            // 
            // tabExplorerElements
            // 
            this.tabExplorerElements.Controls.Add(this.tabPageByPage);
            this.tabExplorerElements.Controls.Add(this.tabPageCurrentPanel);
            this.tabExplorerElements.Controls.Add(this.tabPageAuto);
            this.tabExplorerElements.Controls.Add(this.tabPageAreaMode);
            resources.ApplyResources(this.tabExplorerElements, "tabExplorerElements");
            this.tabExplorerElements.Name = "tabExplorerElements";
            this.tabExplorerElements.SelectedIndex = 0;
            // 
            // tabPageByPage
            // 
            this.tabPageByPage.Controls.Add(this.pnlCurrentPointUIPage);
            resources.ApplyResources(this.tabPageByPage, "tabPageByPage");
            this.tabPageByPage.Name = "tabPageByPage";
            // 
            // pnlCurrentPointUIPage
            // 
            this.pnlCurrentPointUIPage.BackColor = System.Drawing.Color.Transparent;
            this.pnlCurrentPointUIPage.Controls.Add(this.crackPointUICtrlSelectElm);
            this.pnlCurrentPointUIPage.Controls.Add(this.lblSelectElmLayer);
            this.pnlCurrentPointUIPage.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlCurrentPointUIPage, "pnlCurrentPointUIPage");
            this.pnlCurrentPointUIPage.Name = "pnlCurrentPointUIPage";
            // 
            // crackPointUICtrlSelectElm
            // 
            resources.ApplyResources(this.crackPointUICtrlSelectElm, "crackPointUICtrlSelectElm");
            this.crackPointUICtrlSelectElm.Name = "crackPointUICtrlSelectElm";
            this.crackPointUICtrlSelectElm.StatusProvider = this.statusProvider;
            this.crackPointUICtrlSelectElm.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.SelectCrack_InputChanged);
            this.crackPointUICtrlSelectElm.KeyPressed += new System.Windows.Forms.KeyEventHandler(this.SelectCrack_PressKey);
            // 
            // lblSelectElmLayer
            // 
            this.lblSelectElmLayer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSelectElmLayer, "lblSelectElmLayer");
            this.lblSelectElmLayer.Name = "lblSelectElmLayer";
            this.lblSelectElmLayer.StatusProvider = this.statusProvider;
            this.lblSelectElmLayer.UseUndoMarkers = true;
            this.lblSelectElmLayer.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.Layer_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // tabPageCurrentPanel
            // 
            this.tabPageCurrentPanel.Controls.Add(this.pnlElmPointUIPage);
            resources.ApplyResources(this.tabPageCurrentPanel, "tabPageCurrentPanel");
            this.tabPageCurrentPanel.Name = "tabPageCurrentPanel";
            // 
            // pnlElmPointUIPage
            // 
            this.pnlElmPointUIPage.BackColor = System.Drawing.Color.Transparent;
            this.pnlElmPointUIPage.Controls.Add(this.cbSelElmEntityElmPtPage);
            this.pnlElmPointUIPage.Controls.Add(this.lblSelElmEntityElmPtPage);
            this.pnlElmPointUIPage.Controls.Add(this.crackPointUICtrlColorLinearElmPtPage);
            resources.ApplyResources(this.pnlElmPointUIPage, "pnlElmPointUIPage");
            this.pnlElmPointUIPage.Name = "pnlElmPointUIPage";
            // 
            // cbSelElmEntityElmPtPage
            // 
            resources.ApplyResources(this.cbSelElmEntityElmPtPage, "cbSelElmEntityElmPtPage");
            this.cbSelElmEntityElmPtPage.AutoSelect = false;
            this.cbSelElmEntityElmPtPage.AutoTabInGrid = false;
            this.cbSelElmEntityElmPtPage.BackColor = System.Drawing.Color.Transparent;
            this.cbSelElmEntityElmPtPage.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.cbSelElmEntityElmPtPage.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Generic;
            this.cbSelElmEntityElmPtPage.IncludeTypeDescription = true;
            this.cbSelElmEntityElmPtPage.Name = "cbSelElmEntityElmPtPage";
            this.cbSelElmEntityElmPtPage.ReadOnly = true;
            this.cbSelElmEntityElmPtPage.StatusProvider = null;
            this.cbSelElmEntityElmPtPage.TabsNeeded = 0;
            this.cbSelElmEntityElmPtPage.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CbSelectCrack_ValueChanged);
            // 
            // lblSelElmEntityElmPtPage
            // 
            resources.ApplyResources(this.lblSelElmEntityElmPtPage, "lblSelElmEntityElmPtPage");
            this.lblSelElmEntityElmPtPage.Name = "lblSelElmEntityElmPtPage";
            // 
            // crackPointUICtrlColorLinearElmPtPage
            // 
            resources.ApplyResources(this.crackPointUICtrlColorLinearElmPtPage, "crackPointUICtrlColorLinearElmPtPage");
            this.crackPointUICtrlColorLinearElmPtPage.Name = "crackPointUICtrlColorLinearElmPtPage";
            this.crackPointUICtrlColorLinearElmPtPage.StatusProvider = this.statusProvider;
            this.crackPointUICtrlColorLinearElmPtPage.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ColorLinear_InputChanged);
            this.crackPointUICtrlColorLinearElmPtPage.KeyPressed += new System.Windows.Forms.KeyEventHandler(this.ColorLinear_PressKey);
            // 
            // tabPageAuto
            // 
            this.tabPageAuto.Controls.Add(this.pnlAutoSkipPage);
            resources.ApplyResources(this.tabPageAuto, "tabPageAuto");
            this.tabPageAuto.Name = "tabPageAuto";
            // 
            // pnlAutoSkipPage
            // 
            this.pnlAutoSkipPage.BackColor = System.Drawing.Color.Transparent;
            this.pnlAutoSkipPage.Controls.Add(this.chkAutoSkipWidthAutoSkipPage);
            this.pnlAutoSkipPage.Controls.Add(this.chkAutoSkipCoordAutoSkipPage);
            this.pnlAutoSkipPage.Controls.Add(this.editAutoSkipCoordAutoSkipPage);
            this.pnlAutoSkipPage.Controls.Add(this.label8);
            this.pnlAutoSkipPage.Controls.Add(this.grbAddModifyCracksAutoSkipPage);
            resources.ApplyResources(this.pnlAutoSkipPage, "pnlAutoSkipPage");
            this.pnlAutoSkipPage.Name = "pnlAutoSkipPage";
            // 
            // chkAutoSkipWidthAutoSkipPage
            // 
            resources.ApplyResources(this.chkAutoSkipWidthAutoSkipPage, "chkAutoSkipWidthAutoSkipPage");
            this.chkAutoSkipWidthAutoSkipPage.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoSkipWidthAutoSkipPage.Name = "chkAutoSkipWidthAutoSkipPage";
            this.chkAutoSkipWidthAutoSkipPage.UseVisualStyleBackColor = false;
            this.chkAutoSkipWidthAutoSkipPage.CheckedChanged += new System.EventHandler(this.AutoSkipWidth_CheckedChanged);
            // 
            // chkAutoSkipCoordAutoSkipPage
            // 
            resources.ApplyResources(this.chkAutoSkipCoordAutoSkipPage, "chkAutoSkipCoordAutoSkipPage");
            this.chkAutoSkipCoordAutoSkipPage.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoSkipCoordAutoSkipPage.Name = "chkAutoSkipCoordAutoSkipPage";
            this.chkAutoSkipCoordAutoSkipPage.UseVisualStyleBackColor = false;
            this.chkAutoSkipCoordAutoSkipPage.CheckedChanged += new System.EventHandler(this.AutoSkipCoord_CheckedChanged);
            // 
            // editAutoSkipCoordAutoSkipPage
            // 
            this.editAutoSkipCoordAutoSkipPage.AllowedPickerTypes = null;
            resources.ApplyResources(this.editAutoSkipCoordAutoSkipPage, "editAutoSkipCoordAutoSkipPage");
            this.editAutoSkipCoordAutoSkipPage.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.BottomRight;
            this.editAutoSkipCoordAutoSkipPage.AutoTabInGrid = false;
            this.editAutoSkipCoordAutoSkipPage.BackColor = System.Drawing.Color.Transparent;
            this.editAutoSkipCoordAutoSkipPage.ClientAreaText = "";
            this.editAutoSkipCoordAutoSkipPage.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.editAutoSkipCoordAutoSkipPage.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Generic;
            this.editAutoSkipCoordAutoSkipPage.DisplayPointID = false;
            this.editAutoSkipCoordAutoSkipPage.FormatProperty.SingleRevolutionMode = 0;
            this.editAutoSkipCoordAutoSkipPage.KeyboardOnlyInput = false;
            this.editAutoSkipCoordAutoSkipPage.Name = "editAutoSkipCoordAutoSkipPage";
            this.editAutoSkipCoordAutoSkipPage.RubberBoxCursorAngle = 0D;
            this.editAutoSkipCoordAutoSkipPage.ShowElevationIf3D = false;
            this.editAutoSkipCoordAutoSkipPage.StatusProvider = null;
            this.editAutoSkipCoordAutoSkipPage.TabsNeeded = 1;
            this.editAutoSkipCoordAutoSkipPage.UseVisualSnaps = true;
            this.editAutoSkipCoordAutoSkipPage.ShowGdiCursor += new Brimeto.Sdk.UI.ShowGdiCursorHandler(this.AutoSkipCoord_ShowGdiCursor);
            this.editAutoSkipCoordAutoSkipPage.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.AutoSkipCoord_CoordinateChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // grbAddModifyCracksAutoSkipPage
            // 
            resources.ApplyResources(this.grbAddModifyCracksAutoSkipPage, "grbAddModifyCracksAutoSkipPage");
            this.grbAddModifyCracksAutoSkipPage.BackColor = System.Drawing.Color.Transparent;
            this.grbAddModifyCracksAutoSkipPage.Controls.Add(this.rdbChangeCrackAutoSkipPage);
            this.grbAddModifyCracksAutoSkipPage.Controls.Add(this.rdbAddCrackAutoSkipPage);
            this.grbAddModifyCracksAutoSkipPage.Name = "grbAddModifyCracksAutoSkipPage";
            this.grbAddModifyCracksAutoSkipPage.TabStop = false;
            // 
            // rdbChangeCrackAutoSkipPage
            // 
            resources.ApplyResources(this.rdbChangeCrackAutoSkipPage, "rdbChangeCrackAutoSkipPage");
            this.rdbChangeCrackAutoSkipPage.BackColor = System.Drawing.Color.Transparent;
            this.rdbChangeCrackAutoSkipPage.Name = "rdbChangeCrackAutoSkipPage";
            this.rdbChangeCrackAutoSkipPage.TabStop = true;
            this.rdbChangeCrackAutoSkipPage.UseVisualStyleBackColor = false;
            this.rdbChangeCrackAutoSkipPage.CheckedChanged += new System.EventHandler(this.MeasureMode_CheckedChanged);
            // 
            // rdbAddCrackAutoSkipPage
            // 
            resources.ApplyResources(this.rdbAddCrackAutoSkipPage, "rdbAddCrackAutoSkipPage");
            this.rdbAddCrackAutoSkipPage.BackColor = System.Drawing.Color.Transparent;
            this.rdbAddCrackAutoSkipPage.Name = "rdbAddCrackAutoSkipPage";
            this.rdbAddCrackAutoSkipPage.TabStop = true;
            this.rdbAddCrackAutoSkipPage.UseVisualStyleBackColor = false;
            this.rdbAddCrackAutoSkipPage.CheckedChanged += new System.EventHandler(this.MeasureMode_CheckedChanged);
            // 
            // tabPageAreaMode
            // 
            resources.ApplyResources(this.tabPageAreaMode, "tabPageAreaMode");
            this.tabPageAreaMode.Controls.Add(this.pnlAreaModePage);
            this.tabPageAreaMode.Name = "tabPageAreaMode";
            // 
            // pnlAreaModePage
            // 
            this.pnlAreaModePage.BackColor = System.Drawing.Color.Transparent;
            this.pnlAreaModePage.Controls.Add(this.label4);
            this.pnlAreaModePage.Controls.Add(this.distanceEditCombineAreaModePage);
            this.pnlAreaModePage.Controls.Add(this.coordinateCtrlCombineAreaModePage);
            this.pnlAreaModePage.Controls.Add(this.lblCombineAreaModePage);
            this.pnlAreaModePage.Controls.Add(this.grbMethodCombineAreaMode);
            resources.ApplyResources(this.pnlAreaModePage, "pnlAreaModePage");
            this.pnlAreaModePage.Name = "pnlAreaModePage";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // distanceEditCombineAreaModePage
            // 
            resources.ApplyResources(this.distanceEditCombineAreaModePage, "distanceEditCombineAreaModePage");
            this.distanceEditCombineAreaModePage.AutoTabExtSkip = true;
            this.distanceEditCombineAreaModePage.AutoTabExtVisible = true;
            this.distanceEditCombineAreaModePage.BackColor = System.Drawing.Color.Transparent;
            this.distanceEditCombineAreaModePage.CursorStyle = Brimeto.Sdk.UI.CursorStyle.DistanceWithCircle;
            this.distanceEditCombineAreaModePage.DistanceMin = 0.01;
            this.distanceEditCombineAreaModePage.FormatProperty.NumberOfDecimals = 4;
            this.distanceEditCombineAreaModePage.Name = "distanceEditCombineAreaModePage";
            this.distanceEditCombineAreaModePage.ShowCircleCursor = false;
            this.distanceEditCombineAreaModePage.StatusProvider = null;
            this.distanceEditCombineAreaModePage.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CombineThresholdValue_ValueChanged);
            // 
            // coordinateCtrlCombineAreaModePage
            // 
            this.coordinateCtrlCombineAreaModePage.AllowedPickerTypes = null;
            resources.ApplyResources(this.coordinateCtrlCombineAreaModePage, "coordinateCtrlCombineAreaModePage");
            this.coordinateCtrlCombineAreaModePage.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.BottomRight;
            this.coordinateCtrlCombineAreaModePage.AutoTabInGrid = false;
            this.coordinateCtrlCombineAreaModePage.BackColor = System.Drawing.Color.Transparent;
            this.coordinateCtrlCombineAreaModePage.ClientAreaText = "";
            this.coordinateCtrlCombineAreaModePage.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.coordinateCtrlCombineAreaModePage.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Generic;
            this.coordinateCtrlCombineAreaModePage.DisplayPointID = false;
            this.coordinateCtrlCombineAreaModePage.FormatProperty.SingleRevolutionMode = 0;
            this.coordinateCtrlCombineAreaModePage.KeyboardOnlyInput = false;
            this.coordinateCtrlCombineAreaModePage.Name = "coordinateCtrlCombineAreaModePage";
            this.coordinateCtrlCombineAreaModePage.RubberBoxCursorAngle = 0D;
            this.coordinateCtrlCombineAreaModePage.ShowElevationIf3D = false;
            this.coordinateCtrlCombineAreaModePage.StatusProvider = null;
            this.coordinateCtrlCombineAreaModePage.TabsNeeded = 1;
            this.coordinateCtrlCombineAreaModePage.UseVisualSnaps = true;
            this.coordinateCtrlCombineAreaModePage.ShowGdiCursor += new Brimeto.Sdk.UI.ShowGdiCursorHandler(this.CombineThresholdPoint_ShowGdiCursor);
            this.coordinateCtrlCombineAreaModePage.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CombineThresholdPoint_ValueChanged);
            // 
            // lblCombineAreaModePage
            // 
            resources.ApplyResources(this.lblCombineAreaModePage, "lblCombineAreaModePage");
            this.lblCombineAreaModePage.Name = "lblCombineAreaModePage";
            // 
            // grbMethodCombineAreaMode
            // 
            resources.ApplyResources(this.grbMethodCombineAreaMode, "grbMethodCombineAreaMode");
            this.grbMethodCombineAreaMode.BackColor = System.Drawing.Color.Transparent;
            this.grbMethodCombineAreaMode.Controls.Add(this.rdbByCoordinateCombineAreaModePage);
            this.grbMethodCombineAreaMode.Controls.Add(this.rdbByAutoSkipCombineAreaModePage);
            this.grbMethodCombineAreaMode.Name = "grbMethodCombineAreaMode";
            this.grbMethodCombineAreaMode.TabStop = false;
            // 
            // rdbByCoordinateCombineAreaModePage
            // 
            resources.ApplyResources(this.rdbByCoordinateCombineAreaModePage, "rdbByCoordinateCombineAreaModePage");
            this.rdbByCoordinateCombineAreaModePage.BackColor = System.Drawing.Color.Transparent;
            this.rdbByCoordinateCombineAreaModePage.Name = "rdbByCoordinateCombineAreaModePage";
            this.rdbByCoordinateCombineAreaModePage.TabStop = true;
            this.rdbByCoordinateCombineAreaModePage.UseVisualStyleBackColor = false;
            this.rdbByCoordinateCombineAreaModePage.CheckedChanged += new System.EventHandler(this.CombineMethod_CheckedChanged);
            // 
            // rdbByAutoSkipCombineAreaModePage
            // 
            resources.ApplyResources(this.rdbByAutoSkipCombineAreaModePage, "rdbByAutoSkipCombineAreaModePage");
            this.rdbByAutoSkipCombineAreaModePage.BackColor = System.Drawing.Color.Transparent;
            this.rdbByAutoSkipCombineAreaModePage.Name = "rdbByAutoSkipCombineAreaModePage";
            this.rdbByAutoSkipCombineAreaModePage.TabStop = true;
            this.rdbByAutoSkipCombineAreaModePage.UseVisualStyleBackColor = false;
            this.rdbByAutoSkipCombineAreaModePage.CheckedChanged += new System.EventHandler(this.CombineMethod_CheckedChanged);
            // 
            // chkEnableMove
            // 
            resources.ApplyResources(this.chkEnableMove, "chkEnableMove");
            this.chkEnableMove.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableMove.Checked = true;
            this.chkEnableMove.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableMove.Name = "chkEnableMove";
            this.chkEnableMove.UseVisualStyleBackColor = false;
            this.chkEnableMove.Click += new System.EventHandler(this.Move_CheckedChanged);
            // 
            // UIMainContainer
            // 
            this.uiMainContainer.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.uiMainContainer.AnimationEnabled = false;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance2.Cursor = System.Windows.Forms.Cursors.Default;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.uiMainContainer.Appearance = appearance2;
            this.uiMainContainer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uiMainContainer.Controls.Add(this.container);
            resources.ApplyResources(this.uiMainContainer, "UIMainContainer");
            // 
            // ultraExplorerBarGroup1
            // 
            ultraExplorerBarGroup1.Container = this.container;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 60;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            this.uiMainContainer.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.uiMainContainer.GroupSpacing = 4;
            this.uiMainContainer.Margins.Bottom = 4;
            this.uiMainContainer.Margins.Left = 4;
            this.uiMainContainer.Margins.Right = 4;
            this.uiMainContainer.Margins.Top = 4;
            this.uiMainContainer.Name = "UIMainContainer";
            this.uiMainContainer.ShowDefaultContextMenu = false;
            this.uiMainContainer.TabStop = false;
            this.uiMainContainer.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            // 
            // EditCrackCmdUI
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.Ok;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.uiMainContainer);
            this.Name = "EditCrackCmdUI";
            this.Load += new System.EventHandler(this.InitSetting);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.uiMainContainer, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.container.ResumeLayout(false);
            this.container.PerformLayout();
            this.tabGroup.ResumeLayout(false);
            this.tabExplorerElements.ResumeLayout(false);
            this.tabPageByPage.ResumeLayout(false);
            this.pnlCurrentPointUIPage.ResumeLayout(false);
            this.pnlCurrentPointUIPage.PerformLayout();
            this.tabPageCurrentPanel.ResumeLayout(false);
            this.pnlElmPointUIPage.ResumeLayout(false);
            this.pnlElmPointUIPage.PerformLayout();
            this.tabPageAuto.ResumeLayout(false);
            this.pnlAutoSkipPage.ResumeLayout(false);
            this.pnlAutoSkipPage.PerformLayout();
            this.grbAddModifyCracksAutoSkipPage.ResumeLayout(false);
            this.grbAddModifyCracksAutoSkipPage.PerformLayout();
            this.tabPageAreaMode.ResumeLayout(false);
            this.pnlAreaModePage.ResumeLayout(false);
            this.pnlAreaModePage.PerformLayout();
            this.grbMethodCombineAreaMode.ResumeLayout(false);
            this.grbMethodCombineAreaMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiMainContainer)).EndInit();
            this.uiMainContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes the crack point controls.
        /// </summary>
        private void InitializeCrackPointControls()
        {
            // Muted so that value changes raised while the two crack point controls initialize do
            // not run the add or change handlers.
            this.mIgnoreEvents = true;
            this.crackPointUICtrlSelectElm.InitializeUI();
            // Only the change tab's control shows the auto skip coordinate option; ShowCrackPoint
            // reads it to decide whether to copy the picked point's coordinate.
            this.crackPointUICtrlColorLinearElmPtPage.AutoSkipCoordVisible = true;
            this.crackPointUICtrlColorLinearElmPtPage.InitializeUI();
            this.mIgnoreEvents = false;
        }

        /// <summary>
        /// Whether all cracks are shown.
        /// </summary>
        /// <returns>True if all cracks of the current project are visible.</returns>
        private bool IsShowCracks()
        {
            // Without a current project cracks count as hidden, so every handler that checks this
            // returns early.
            if (BrimetoOffice.TheOffice.CurrentProject == null)
            {
                return false;
            }

            return CracksDisplaySettings.AllCracksVisible(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
        }

        /// <summary>
        /// Shows or hides all cracks.
        /// </summary>
        private void ToggleCracksVisibility()
        {
            if (BrimetoOffice.TheOffice.CurrentProject == null)
            {
                return;
            }

            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            WorldView worldView = project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            if (worldView == null)
            {
                return;
            }

            // The visibility flag is inverted with the world view's graphics cache paused and a
            // wait cursor shown for the duration.
            using (new PostWaitCursor())
            {
                worldView.PauseGraphicsCache(true);
                // Reads the current state and writes its opposite: visible becomes hidden and
                // hidden becomes visible.
                CracksDisplaySettings.AllCracksVisible(project, !CracksDisplaySettings.AllCracksVisible(project));
                worldView.PauseGraphicsCache(false);
            }
        }

        /// <summary>
        /// Save Global Setting.
        /// </summary>
        private void SaveGlobalSetting()
        {
            // Before Load has run mProject is null, so nothing is written.
            if (this.mProject == null)
            {
                return;
            }

            // All values are written inside one transaction call that is committed only when the
            // settings object exists.
            using (TransactMethodCall tmc = new TransactMethodCall((ITransactionCollector)this.mProject.TransactionManager))
            {
                if (this.mConstructionSetting != null)
                {
                    // Keys starting with Add hold the add tab's control options and keys starting
                    // with Change hold the change tab's.
                    this.mConstructionSetting.SetBoolean(mAddAutoSkipWidth, this.crackPointUICtrlSelectElm.AutoSkipWidth);
                    this.mConstructionSetting.SetBoolean(mAddDisplayBaum, this.crackPointUICtrlSelectElm.DisplayBaumCursor);
                    this.mConstructionSetting.SetDouble(mAddDefaultWidth, this.crackPointUICtrlSelectElm.CrackWidth);
                    this.mConstructionSetting.SetBoolean(mChangeAutoSkipWidth, this.crackPointUICtrlColorLinearElmPtPage.AutoSkipWidth);
                    this.mConstructionSetting.SetBoolean(mChangeAutoSkipCoord, this.crackPointUICtrlColorLinearElmPtPage.AutoSkipCoord);
                    this.mConstructionSetting.SetBoolean(mChangeDisplayBaum, this.crackPointUICtrlColorLinearElmPtPage.DisplayBaumCursor);
                    this.mConstructionSetting.SetDouble(mChangeDefaultWidth, this.crackPointUICtrlColorLinearElmPtPage.CrackWidth);
                    // The delete and combine options are saved from the fields, not from the
                    // controls; the CheckedChanged and ValueChanged handlers keep the fields in
                    // step with the controls.
                    this.mConstructionSetting.SetBoolean(mDeleteAreaMode, this.mDeleteByRectangle);
                    this.mConstructionSetting.SetBoolean(mCombineAreaMode, this.mCombineByRectangle);
                    this.mConstructionSetting.SetBoolean(mCutCracksSetting, this.mCutCracks);
                    this.mConstructionSetting.SetBoolean(mRemoveWholeCracks, this.mAutoRemoveWholeCrack);
                    this.mConstructionSetting.SetDouble(mCombineThreshold, this.mAutoCombineDistance);
                    this.mConstructionSetting.SetBoolean(mCombineAutoSkipThreshold, this.distanceEditCombineAreaModePage.AutoTabExtSkip);
                    // The chosen layer goes to the shared miscellaneous command settings rather
                    // than under a key of this command.
                    this.mConstructionSetting.MiscCommandsSettings.CreateCmdsLayer = this.mLayer;

                    tmc.Commit();
                }
            }
        }

        /// <summary>
        /// Load Global Setting.
        /// </summary>
        private void LoadGlobalSetting()
        {
            // Without a settings object all controls and fields keep their current values.
            if (this.mConstructionSetting != null)
            {
                // Load Setting
                this.crackPointUICtrlSelectElm.AutoSkipWidth = this.mConstructionSetting.GetBoolean(mAddAutoSkipWidth, true);
                // Each Get call supplies the value used when the key is not stored yet, for
                // example auto skip of width and the cursor display on, and a crack width of 0.05.
                this.crackPointUICtrlSelectElm.DisplayBaumCursor = this.mConstructionSetting.GetBoolean(mAddDisplayBaum, true);
                this.crackPointUICtrlSelectElm.CrackWidth = this.mConstructionSetting.GetDouble(mAddDefaultWidth, 0.05);
                this.crackPointUICtrlColorLinearElmPtPage.AutoSkipWidth = this.mConstructionSetting.GetBoolean(mChangeAutoSkipWidth, true);
                this.crackPointUICtrlColorLinearElmPtPage.AutoSkipCoord = this.mConstructionSetting.GetBoolean(mChangeAutoSkipCoord, false);
                this.crackPointUICtrlColorLinearElmPtPage.DisplayBaumCursor = this.mConstructionSetting.GetBoolean(mChangeDisplayBaum, true);
                this.crackPointUICtrlColorLinearElmPtPage.CrackWidth = this.mConstructionSetting.GetDouble(mChangeDefaultWidth, 0.05);

                // A stored layer of 0 is ignored, leaving the layer set earlier, which is 0 from
                // the constructor.
                if (this.mConstructionSetting.MiscCommandsSettings.CreateCmdsLayer != 0)
                {
                    this.mLayer = this.mConstructionSetting.MiscCommandsSettings.CreateCmdsLayer;
                }

                // All delete and combine fields are read before any control below is set. A
                // handler fired by setting a control therefore saves the values just loaded,
                // because each such handler saves every setting.
                this.mDeleteByRectangle = this.mConstructionSetting.GetBoolean(mDeleteAreaMode, true);
                this.mCutCracks = this.mConstructionSetting.GetBoolean(mCutCracksSetting, false);
                this.mAutoRemoveWholeCrack = this.mConstructionSetting.GetBoolean(mRemoveWholeCracks, false);
                this.mCombineByRectangle = this.mConstructionSetting.GetBoolean(mCombineAreaMode, true);
                this.mAutoCombineDistance = this.mConstructionSetting.GetDouble(mCombineThreshold, 0.05);
                this.distanceEditCombineAreaModePage.AutoTabExtSkip = this.mConstructionSetting.GetBoolean(mCombineAutoSkipThreshold, true);

                // Selects the saved layer in the layer control by serial number, which needs the
                // mProject set by InitSetting.
                this.lblSelectElmLayer.SelectBySerialNumber(this.mLayer, this.mProject);
                this.layerVisibilityProvider.SetLayerVisibilityProvider(this.lblSelectElmLayer, this.layerVisibilityProvider);

                // rdbChangeCrackAutoSkipPage stands for the rectangle delete area and
                // rdbAddCrackAutoSkipPage for the polygon, matching how MeasureMode_CheckedChanged
                // reads them back.
                this.rdbChangeCrackAutoSkipPage.Checked = this.mDeleteByRectangle;
                this.rdbAddCrackAutoSkipPage.Checked = this.mDeleteByRectangle == false;
                this.chkAutoSkipCoordAutoSkipPage.Checked = this.mCutCracks;
                this.chkAutoSkipWidthAutoSkipPage.Checked = this.mAutoRemoveWholeCrack;
                this.rdbByCoordinateCombineAreaModePage.Checked = this.mCombineByRectangle;
                this.rdbByAutoSkipCombineAreaModePage.Checked = this.mCombineByRectangle == false;
                // Shows the stored combine threshold in the distance edit.
                this.distanceEditCombineAreaModePage.SetDistance(this.mAutoCombineDistance, this.mProject);
            }
        }

        #endregion "UI Setting Code"

        #region "Command Buttons And Tabs"

        /// <summary>
        /// Cancel Button Handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Moves focus off any input being edited before CloseCommand runs.
            this.Cancel.Focus();
            this.CloseCommand();
        }

        /// <summary>
        /// OK Button Handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OK_Click(object sender, EventArgs e)
        {
            // The selected tab decides the action: 0 adds nothing by itself, 1 applies the change
            // page, 2 deletes in the area and 3 runs CombineCracksInArea through the main window's
            // progress bar.
            switch (this.tabExplorerElements.SelectedIndex)
            {
                case 0:
                    // On the add tab OK does no editing; while the width field has focus it only
                    // moves focus to the crack point control and returns before the reset and save
                    // below.
                    if (this.crackPointUICtrlSelectElm.CrackWidthIsFocused)
                    {
                        this.crackPointUICtrlSelectElm.Focus();
                        return;
                    }

                    break;

                case 1:
                    this.ApplyChangedCrackPoint();
                    break;

                case 2:
                    this.DeleteAreaMode();
                    break;

                case 3:
                    BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new ProgressBarProcessFunction(this.CombineCracksInArea), true);
                    break;

                default:
                    break;
            }

            // After every action except the early return on the add tab, the current tab is reset
            // to its empty state and the options are saved.
            this.ResetCurrentPage();
            this.SaveGlobalSetting();
        }

        /// <summary>
        /// Tab Page Selected Index Changed Handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void TabExplorerElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Crack deletion events are only needed on the add tab, so the subscription follows
            // the new tab before that tab is reset.
            this.UpdateEventSubscription(this.tabExplorerElements.SelectedIndex);
            // Resetting the newly shown delete or combine tab replaces mAnchorPoints, so anchors
            // collected on one area tab do not carry over to the other.
            this.ResetCurrentPage();
            this.SaveGlobalSetting();
        }

        /// <summary>
        /// Resets the current tab page.
        /// </summary>
        private void ResetCurrentPage()
        {
            switch (this.tabExplorerElements.SelectedIndex)
            {
                case 0:
                    this.InitializeSelectCrackUI();
                    break;

                case 1:
                    this.ResetChangePage();
                    break;

                case 2:
                    this.ResetDeletePage();
                    break;

                case 3:
                    this.ResetCombinePage();
                    break;
            }

            // Redraws the highlights after the reset; ShowHighlight does this only while this
            // command is the top command.
            this.ShowHighlight();
        }

        /// <summary>
        /// Show Cracks Button Handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void Move_CheckedChanged(object sender, EventArgs e)
        {
            // Each click inverts the visibility, whatever state the check box shows.
            this.ToggleCracksVisibility();
        }

        /// <summary>
        /// Layer Changed Handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data.</param>
        private void Layer_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // The new layer is used by CreateCrackEnd for cracks created afterwards and is saved
            // at once.
            this.mLayer = this.lblSelectElmLayer.SelectedSerialNumber();
            this.SaveGlobalSetting();
        }

        #endregion "Command Buttons And Tabs"

        #region "Highlight"

        /// <summary>
        /// Shows the highlights if this command is the top command.
        /// </summary>
        protected void ShowHighlight()
        {
            // Highlights are shown or hidden only while the command host reports this command as
            // the top command.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.ShowHighlights();
            }
        }

        /// <summary>
        /// Hides the highlights if this command is the top command.
        /// </summary>
        protected void HideHighlight()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                base.HideHighlights();
            }
        }

        /// <summary>
        /// Loads the highlight bag.
        /// </summary>
        /// <param name="bag">The overlay bag.</param>
        /// <param name="viewWindowBase">The view window.</param>
        /// <param name="viewContainerSerialNumber">The view container serial number.</param>
        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            // The base fills the bag first; the bag is then fetched again for the view before the
            // anchor polyline is added to it.
            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);
            bag = base.GetOverlayBag(viewWindowBase);
            this.HighlightTableBoundary(ref bag, viewWindowBase, viewContainerSerialNumber);
        }

        /// <summary>
        /// Highlights the area given by the anchor points.
        /// </summary>
        /// <param name="bag">The overlay bag.</param>
        /// <param name="viewWindowBase">The view window.</param>
        /// <param name="viewContainerSerialNumber">The view container serial number.</param>
        protected void HighlightTableBoundary(ref OverlayBag bag, ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            // Only 2D Hoops views get the anchor polyline, and only once at least one anchor
            // exists.
            if (viewWindowBase is Hoops2dView && this.mAnchorPoints.Count > 0)
            {
                // The line runs through the anchors in the order they were entered, in the
                // highlight color and the environment's line thickness scale; the last anchor is
                // not joined back to the first.
                bag.AddPolyline(this.mAnchorPoints.ToArray(), base.HighlightColor.ToArgb(), Brimeto.Vce.UI.Options.EnvironmentGeneral.LineThicknessScale);
            }
        }

        #endregion "Highlight"

        #region "Geometry Helpers"

        /// <summary>
        /// Gets the cracks visible in the view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>The visible cracks.</returns>
        private List<CrackElm> GetVisibleCracks(HoopsViewBase view)
        {
            List<CrackElm> list = new List<CrackElm>();
            WorldView worldView = this.mProject.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            // With no world view or no view the list stays empty, so the delete and combine
            // actions find nothing to change.
            if (worldView != null && view != null)
            {
                foreach (ISnapIn snapIn in worldView)
                {
                    CrackElm crack = snapIn as CrackElm;
                    // Only CrackElm members that the view's rendering filter shows are kept; every
                    // other snap-in is skipped.
                    if (crack != null && !this.IsCrackHidden(crack, view))
                    {
                        list.Add(crack);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Whether the crack is hidden in the view.
        /// </summary>
        /// <param name="crack">The crack.</param>
        /// <param name="view">The view.</param>
        /// <returns>True if the crack is not visible.</returns>
        private bool IsCrackHidden(CrackElm crack, HoopsViewBase view)
        {
            // The filter is looked up in the view filters container by the view's ViewFilter key,
            // and its IsVisible result is inverted.
            IRenderingFilterProvider filter = this.mProject.GetMemberContainer(MandatoryContainers.ViewFilters)[view.ViewFilter] as IRenderingFilterProvider;
            return !filter.IsVisible(crack);
        }

        /// <summary>
        /// Creates a rectangle in page coordinates from two project points.
        /// </summary>
        /// <param name="points">The corner points.</param>
        /// <param name="view">The view.</param>
        /// <returns>The rectangle or null.</returns>
        private PolySeg CreateRectangle(List<Point3D> points, HoopsViewBase view)
        {
            // A rectangle needs exactly two anchors, taken as opposite corners; any other count
            // gives null, and the callers then return without changes.
            if (points.Count != 2)
            {
                return null;
            }

            Point3D first = view.ConvertProjectToPage(points[0]);
            Point3D second = view.ConvertProjectToPage(points[1]);
            Point3D[] corners = new Point3D[4];
            // Page coordinates are truncated to whole numbers and the corners go round from the
            // first point: first (10.7, 20.2) and second (50.9, 5.1) give (10, 20), (50, 20), (50,
            // 5), (10, 5).
            corners[0] = new Point3D((int)first.X, (int)first.Y);
            corners[1] = new Point3D((int)second.X, (int)first.Y);
            corners[2] = new Point3D((int)second.X, (int)second.Y);
            corners[3] = new Point3D((int)first.X, (int)second.Y);

            // A corner left undefined after conversion yields null instead of a partial rectangle.
            if (corners[0].IsUndefined || corners[1].IsUndefined || corners[2].IsUndefined || corners[3].IsUndefined)
            {
                return null;
            }

            PolySeg rectangle = new PolySeg();
            rectangle.Add(corners);
            return rectangle;
        }

        /// <summary>
        /// Creates a polygon in page coordinates from project points.
        /// </summary>
        /// <param name="points">The polygon points.</param>
        /// <param name="view">The view.</param>
        /// <returns>The polygon.</returns>
        private PolySeg CreatePolygon(List<Point3D> points, HoopsViewBase view)
        {
            // Points that do not convert to a defined page point are dropped, so the polygon can
            // have fewer corners than there are anchors.
            List<Point3D> pagePoints = new List<Point3D>();
            foreach (Point3D point in points)
            {
                Point3D pagePoint = view.ConvertProjectToPage(point);
                if (!pagePoint.IsUndefined)
                {
                    pagePoints.Add(pagePoint);
                }
            }

            PolySeg polygon = new PolySeg();
            polygon.Add(pagePoints);
            return polygon;
        }

        /// <summary>
        /// Transforms the area points from project to page.
        /// </summary>
        /// <param name="points">The area points.</param>
        /// <param name="view">The view.</param>
        /// <param name="rectangle">Whether the area is a rectangle.</param>
        /// <returns>The area in page coordinates.</returns>
        private PolySeg ConvertCoordinatesProjectToPage(List<Point3D> points, HoopsViewBase view, bool rectangle)
        {
            // Both shapes are built in page coordinates of the view, the same space IsPointInArea
            // tests in.
            if (rectangle)
            {
                return this.CreateRectangle(points, view);
            }

            return this.CreatePolygon(points, view);
        }

        /// <summary>
        /// Creates the pick box around a project point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="view">The view.</param>
        /// <returns>The pick box or null.</returns>
        private PolySeg CreatePickBox(Point3D point, HoopsViewBase view)
        {
            // The box is a square with sides of twice InputSettings.PickAperture around the
            // truncated page point: with an aperture of 3, page point (100.6, 40.2) gives corners
            // (97, 43), (103, 43), (103, 37), (97, 37).
            Point3D pagePoint = view.ConvertProjectToPage(point);
            Point3D[] corners = new Point3D[4];
            corners[0] = new Point3D((int)pagePoint.X - Brimeto.Vce.UI.Controls.InputSettings.PickAperture, (int)pagePoint.Y + Brimeto.Vce.UI.Controls.InputSettings.PickAperture);
            corners[1] = new Point3D((int)pagePoint.X + Brimeto.Vce.UI.Controls.InputSettings.PickAperture, (int)pagePoint.Y + Brimeto.Vce.UI.Controls.InputSettings.PickAperture);
            corners[2] = new Point3D((int)pagePoint.X + Brimeto.Vce.UI.Controls.InputSettings.PickAperture, (int)pagePoint.Y - Brimeto.Vce.UI.Controls.InputSettings.PickAperture);
            corners[3] = new Point3D((int)pagePoint.X - Brimeto.Vce.UI.Controls.InputSettings.PickAperture, (int)pagePoint.Y - Brimeto.Vce.UI.Controls.InputSettings.PickAperture);

            if (corners[0].IsUndefined || corners[1].IsUndefined || corners[2].IsUndefined || corners[3].IsUndefined)
            {
                return null;
            }

            PolySeg box = new PolySeg();
            box.Add(corners);
            return box;
        }

        /// <summary>
        /// Whether the project point lies in the area.
        /// </summary>
        /// <param name="point">The project point.</param>
        /// <param name="area">The area in page coordinates.</param>
        /// <param name="view">The view.</param>
        /// <returns>True if the point is inside or on the area.</returns>
        private bool IsPointInArea(Point3D point, PolySeg area, HoopsViewBase view)
        {
            // The point is converted to the same page space as the area; points on its border
            // count as inside.
            Point3D pagePoint = view.ConvertProjectToPage(point);
            Brimeto.Vce.Geometry.Side side = area.PointInPolyseg(pagePoint);
            return side == Brimeto.Vce.Geometry.Side.Inside || side == Brimeto.Vce.Geometry.Side.On;
        }

        /// <summary>
        /// Gets the indices of the visible crack points inside the area.
        /// </summary>
        /// <param name="crack">The crack.</param>
        /// <param name="area">The area in page coordinates.</param>
        /// <param name="view">The view.</param>
        /// <returns>The point indices.</returns>
        private List<int> GetCrackPointsInArea(CrackElm crack, PolySeg area, HoopsViewBase view)
        {
            List<int> indices = new List<int>();
            // Indices come out in ascending order, so a caller taking the first entry gets the
            // lowest index in the area.
            for (int i = 0; i < crack.CrackPoints.Count; i++)
            {
                // Points for which GetNumberOfVisibleLines returns 0 are left out even when they
                // lie inside the area.
                if (crack.GetNumberOfVisibleLines(i) != 0 && this.IsPointInArea(crack.CrackPoints[i].Point, area, view))
                {
                    indices.Add(i);
                }
            }

            return indices;
        }

        /// <summary>
        /// Shows a rubber line from the last anchor point.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="position">The mouse position.</param>
        private void ShowRubberLineCursor(IViewSupportsCursor view, System.Drawing.Point position)
        {
            // The coordinate system comes from the view's spatial container; without it, or with
            // no anchor yet, no cursor is pushed.
            ICoordinateSystemDefinition coordinateSystem = null;
            IRenderedModel model = view as IRenderedModel;
            if (model != null)
            {
                ISpacialContainer spacialContainer = model.ViewContainer as ISpacialContainer;
                if (spacialContainer != null)
                {
                    coordinateSystem = spacialContainer.CoordinateSystemDefinition;
                }
            }

            if (coordinateSystem == null || this.mAnchorPoints.Count <= 0)
            {
                return;
            }

            Point3D lastPoint = this.mAnchorPoints[this.mAnchorPoints.Count - 1];
            if (lastPoint.IsUndefined)
            {
                return;
            }

            // Pushes a rubber line cursor anchored at the last anchor point, so the next polygon
            // edge is drawn from there to the mouse.
            GestureDispatcher.PushVisibleCursor(new RubberLineCursor(new Brimeto.Sdk.UI.MousePosition(view, this.mAnchorPoints[this.mAnchorPoints.Count - 1], coordinateSystem), new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null).Show(null, view, position));
        }

        #endregion "Geometry Helpers"

        #region "Transaction"

        /// <summary>
        /// Starts a grouped transaction.
        /// </summary>
        private void BeginTransaction()
        {
            ((WorldView)this.mProject.GetMemberContainer(MandatoryContainers.WorldView)).PauseGraphicsCache(true);
            // Opens a method-call undo group labeled with the command caption; every change until
            // EndTransaction adds its end mark belongs to that group.
            this.mTransactionControl = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            this.mTransactionControl.AddBeginMark(CommandGranularity.MethodCall, base.Command.Caption);
            // The graphics cache pause and the static CrackElm.bBusy flag stay set until
            // EndTransaction, so each BeginTransaction must be matched by exactly one
            // EndTransaction.
            CrackElm.bBusy = true;
        }

        /// <summary>
        /// Finishes the grouped transaction.
        /// </summary>
        private void EndTransaction()
        {
            // Undoes BeginTransaction's steps in reverse order: the flag, then the end mark, then
            // the graphics cache pause.
            CrackElm.bBusy = false;
            this.mTransactionControl = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            this.mTransactionControl.AddEndMark(CommandGranularity.MethodCall);
            ((WorldView)this.mProject.GetMemberContainer(MandatoryContainers.WorldView)).PauseGraphicsCache(false);
        }

        #endregion "Transaction"

        #region "Modify Crack Point"

        /// <summary>
        /// Applies the point of the add page to the current crack.
        /// </summary>
        private void ApplyAddCrackPoint()
        {
            // The entered point is first checked against the ends of the crack the add control
            // refers to; the result and mCrackEnd together choose one of the four cases below.
            CrackEnd crackEnd = this.FindCrackEndAtPoint();
            // No crack end yet: continue from the end found at the point or, if none, create a new
            // crack there; the end's width is taken only when auto skip of width is on.
            if (this.mCrackEnd == null)
            {
                if (crackEnd == null)
                {
                    crackEnd = this.CreateCrackEnd();
                }

                this.mCrackEnd = crackEnd;
                this.UpdateAddPageFromCrackEnd(this.crackPointUICtrlSelectElm.AutoSkipWidth);
                return;
            }

            // A point away from any end extends the current crack at its current end, and the
            // width entered in the control is kept.
            if (crackEnd == null)
            {
                CrackElm.CrackPoint crackPoint = this.crackPointUICtrlSelectElm.CrackPoint;
                this.AddPointToCrackEnd(crackPoint);
                this.UpdateAddPageFromCrackEnd(false);
                return;
            }

            // A point on an end of another crack joins the two cracks and starts over with no
            // current end; a point on an end of the same crack changes nothing.
            if (crackEnd.Crack.SerialNumber != this.mCrackEnd.Crack.SerialNumber)
            {
                this.CombineWithCrackEnd(crackEnd);
                this.InitializeSelectCrackUI();
            }
        }

        /// <summary>
        /// Initialize Select Crack UI.
        /// </summary>
        private void InitializeSelectCrackUI()
        {
            // Events are muted while the add page is cleared, so these control changes do not
            // reach SelectCrack_InputChanged.
            this.mIgnoreEvents = true;
            this.mCrackEnd = null;
            this.crackPointUICtrlSelectElm.ClearPoint();
            // Serial number 0 and undefined anchors mean that no crack is being extended.
            this.crackPointUICtrlSelectElm.CrackElmSerialNumber = 0;
            this.crackPointUICtrlSelectElm.AnchorPoint1 = Point3D.Undefined;
            this.crackPointUICtrlSelectElm.AnchorPoint2 = Point3D.Undefined;
            this.mIgnoreEvents = false;
            this.crackPointUICtrlSelectElm.Focus();
        }

        /// <summary>
        /// Updates the add page from the current crack end.
        /// </summary>
        /// <param name="takeWidth">Whether to take the width of the crack end.</param>
        private void UpdateAddPageFromCrackEnd(bool takeWidth)
        {
            // Muted so that setting width, serial number and anchors does not re-enter the add
            // handlers.
            this.mIgnoreEvents = true;
            if (takeWidth)
            {
                CrackElm.CrackPoint crackPoint;
                // The start side reads point 0; the other side reads the point before the last, as
                // ShowCrackPoint does for a last index: with five points, index 3.
                if (this.mCrackEnd.IsStartSide())
                {
                    crackPoint = this.mCrackEnd.Crack.CrackPoints[0];
                }
                else
                {
                    crackPoint = this.mCrackEnd.Crack.CrackPoints[this.mCrackEnd.Crack.CrackPoints.Count - 2];
                }

                // InputWidth is preferred and Width is the fallback; when both are NaN the width
                // in the control stays as it was.
                if (!double.IsNaN(crackPoint.InputWidth))
                {
                    this.crackPointUICtrlSelectElm.CrackWidth = crackPoint.InputWidth;
                }
                else if (!double.IsNaN(crackPoint.Width))
                {
                    this.crackPointUICtrlSelectElm.CrackWidth = crackPoint.Width;
                }

                this.crackPointUICtrlSelectElm.Focus();
            }

            this.crackPointUICtrlSelectElm.CrackElmSerialNumber = this.mCrackEnd.Crack.SerialNumber;
            this.crackPointUICtrlSelectElm.AnchorPoint1 = this.crackPointUICtrlSelectElm.Point;
            this.crackPointUICtrlSelectElm.AnchorPoint2 = Point3D.Undefined;
            this.mIgnoreEvents = false;
        }

        /// <summary>
        /// Combines the current crack end with another one.
        /// </summary>
        /// <param name="crackEnd">The other crack end.</param>
        private void CombineWithCrackEnd(CrackEnd crackEnd)
        {
            // EntityDeleted handling is detached during the combination, so any deletion raised
            // meanwhile does not reach ModelEvents_EntityDeleted; the handler is attached again
            // afterwards.
            this.RemoveChangedEvent();
            this.BeginTransaction();
            // The combination of the current end with the given end runs inside one undo group.
            new CracksCombination(this.mCrackEnd, crackEnd).Combine(this.mProject);
            this.EndTransaction();
            this.AddChangedEvent();
        }

        /// <summary>
        /// Adds a point at the current crack end.
        /// </summary>
        /// <param name="crackPoint">The crack point.</param>
        private void AddPointToCrackEnd(CrackElm.CrackPoint crackPoint)
        {
            // The start side inserts the new point at index 0 and the other side appends it, so
            // the crack grows at the end being extended.
            CrackElm crack = this.mCrackEnd.Crack;
            this.BeginTransaction();
            if (this.mCrackEnd.IsStartSide())
            {
                CracksFunction.InsertCrackPoint(ref crack, 0, crackPoint);
            }
            else
            {
                CracksFunction.AddCrackPoint(ref crack, crackPoint);
            }

            this.EndTransaction();
            // The current end moves to the new point on the same crack, so the next point
            // continues from there.
            this.mCrackEnd = new CrackEnd(this.mCrackEnd.Crack, crackPoint.Point, 0);
        }

        /// <summary>
        /// Creates a new crack at the point of the add page.
        /// </summary>
        /// <returns>The end of the new crack.</returns>
        private CrackEnd CreateCrackEnd()
        {
            this.BeginTransaction();
            // The new crack starts at the entered point on the layer chosen in the layer control.
            CrackElm crack = CracksFunction.CreateCrack(this.mProject, this.crackPointUICtrlSelectElm.CrackPoint.Point, this.mLayer);
            this.EndTransaction();
            return new CrackEnd(crack, this.crackPointUICtrlSelectElm.Point, 0);
        }

        /// <summary>
        /// Finds a crack end at the point of the add page.
        /// </summary>
        /// <returns>The crack end or null.</returns>
        private CrackEnd FindCrackEndAtPoint()
        {
            WorldView worldView = (WorldView)this.mProject.GetMemberContainer(MandatoryContainers.WorldView);
            // The crack is the one whose serial number the add control holds; with no such crack
            // or no clicked window there is no end.
            CrackElm crack = worldView.Lookup(this.crackPointUICtrlSelectElm.CrackElmSerialNumber) as CrackElm;
            HoopsViewBase view = this.crackPointUICtrlSelectElm.GetClickedWindow();
            if (crack == null || view == null)
            {
                return null;
            }

            // A crack hidden by the view's rendering filter never yields an end.
            if (this.IsCrackHidden(crack, view))
            {
                return null;
            }

            HoopsViewBase clickedView = this.crackPointUICtrlSelectElm.GetClickedWindow();
            if (clickedView == null)
            {
                return null;
            }

            // The pick box is built around the entered point in the page space of the clicked
            // window.
            PolySeg box = this.CreatePickBox(this.crackPointUICtrlSelectElm.Point, clickedView);
            if (box == null)
            {
                return null;
            }

            List<int> indices = this.GetCrackPointsInArea(crack, box, clickedView);
            if (indices.Count == 0)
            {
                return null;
            }

            // Only the lowest index inside the box is tested, and it must be the first or last
            // point: with five points, a box holding only index 4 gives an end, a box holding only
            // index 2 gives null.
            if (indices[0] != 0 && indices[0] != crack.CrackPoints.Count - 1)
            {
                return null;
            }

            return new CrackEnd(crack, this.crackPointUICtrlSelectElm.Point, 0);
        }

        /// <summary>
        /// Subscribe On Changed Event.
        /// </summary>
        private void AddChangedEvent()
        {
            // The flag keeps the handler from being attached twice; RemoveChangedEvent clears it
            // again.
            if (!this.mSubscribedToCracks)
            {
                ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(this.ModelEvents_EntityDeleted);
                this.mSubscribedToCracks = true;
            }
        }

        /// <summary>
        /// UnSubscribe On Changed Event.
        /// </summary>
        private void RemoveChangedEvent()
        {
            if (this.mSubscribedToCracks)
            {
                // A new delegate for the same method and target matches the attached one, so this
                // removes the earlier subscription.
                ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(this.ModelEvents_EntityDeleted);
                this.mSubscribedToCracks = false;
            }
        }

        /// <summary>
        /// Release the subscription to the crack events.
        /// </summary>
        private void UnsubscribeEvents()
        {
            this.RemoveChangedEvent();
        }

        /// <summary>
        /// Subscribes to the crack events on the add page only.
        /// </summary>
        /// <param name="tabIndex">The selected tab.</param>
        private void UpdateEventSubscription(int tabIndex)
        {
            // Only the add tab, index 0, listens for deleted entities; every other tab detaches.
            if (tabIndex == 0)
            {
                this.AddChangedEvent();
                return;
            }

            this.RemoveChangedEvent();
        }

        /// <summary>
        /// Add Page Value Changed Handler.
        /// </summary>
        private void SelectCrack_InputChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Nothing happens while events are muted, when Validate(false, false) returns true, or
            // while cracks are hidden; even then ApplyAddCrackPoint runs only for a pick or the
            // Enter key.
            if (this.mIgnoreEvents || this.crackPointUICtrlSelectElm.Validate(false, false) || !this.IsShowCracks())
            {
                return;
            }

            if (e.Cause == Brimeto.Sdk.UI.ValueChangeCause.Pick || e.Cause == Brimeto.Sdk.UI.ValueChangeCause.EnterKey)
            {
                this.ApplyAddCrackPoint();
            }
        }

        /// <summary>
        /// Add Page Key Handler.
        /// </summary>
        private void SelectCrack_PressKey(object sender, KeyEventArgs e)
        {
            // Unlike the value handler, any key press that passes the same three checks applies
            // the point.
            if (this.mIgnoreEvents || this.crackPointUICtrlSelectElm.Validate(false, false) || !this.IsShowCracks())
            {
                return;
            }

            this.ApplyAddCrackPoint();
        }

        /// <summary>
        /// Event call when an Entity is deleted on the ActiveProject.
        /// </summary>
        private void ModelEvents_EntityDeleted(object sender, EntityEventArgs e)
        {
            // The nullable serial number is null when no end is current; comparing it with the
            // event's serial number then gives false, so mCrackEnd is not dereferenced.
            uint? crackSerialNumber = (this.mCrackEnd == null) ? null : new uint?(this.mCrackEnd.Crack.SerialNumber);
            // The add page is reset only when the current crack itself was deleted and holds no
            // points.
            if (e.EntitySerialNumber == crackSerialNumber && this.mCrackEnd.Crack.CrackPoints.Count == 0)
            {
                this.InitializeSelectCrackUI();
            }
        }

        #endregion "Modify Crack Point"

        #region "Change Crack Point"

        /// <summary>
        /// Evaluate Hit Test on the selected crack.
        /// </summary>
        private void SelectCrackPoint()
        {
            // The picked entity becomes the crack to change; anything that is not a CrackElm stops
            // here.
            this.mSelectedCrack = this.cbSelElmEntityElmPtPage.Entity as CrackElm;
            if (this.mSelectedCrack == null)
            {
                return;
            }

            HoopsViewBase view = this.cbSelElmEntityElmPtPage.PickWindow as HoopsViewBase;
            if (view == null)
            {
                return;
            }

            Point3D pickPoint = this.cbSelElmEntityElmPtPage.PickPointWorld;
            // A 2D pick point gets Z set to 0 before it is converted to page space.
            if (!pickPoint.Is3D)
            {
                pickPoint.Z = 0;
            }

            PolySeg box = this.CreatePickBox(pickPoint, view);
            if (box == null)
            {
                return;
            }

            List<int> indices = this.GetCrackPointsInArea(this.mSelectedCrack, box, view);
            // A visible point inside the pick box selects that point; its neighbours become the
            // anchors, with Point3D.Undefined for a missing neighbour at either end of the crack.
            if (indices.Count > 0)
            {
                this.mPointIndex = indices[0];
                Point3D previousPoint = Point3D.Undefined;
                Point3D nextPoint = Point3D.Undefined;
                if (this.mPointIndex > 0)
                {
                    previousPoint = this.mSelectedCrack.CrackPoints[this.mPointIndex - 1].Point;
                }

                if (this.mPointIndex < this.mSelectedCrack.CrackPoints.Count - 1)
                {
                    nextPoint = this.mSelectedCrack.CrackPoints[this.mPointIndex + 1].Point;
                }

                this.ShowCrackPoint(previousPoint, nextPoint, this.mPointIndex);
                return;
            }

            // Without a point in the box the nearest segment is taken; segment i runs from point i
            // to point i + 1, and both points become the anchors. A negative index shows nothing.
            this.mSegmentIndex = this.mSelectedCrack.FindNearestSegmentIndex(pickPoint);
            if (this.mSegmentIndex >= 0)
            {
                this.ShowCrackPoint(this.mSelectedCrack.CrackPoints[this.mSegmentIndex].Point, this.mSelectedCrack.CrackPoints[this.mSegmentIndex + 1].Point, this.mSegmentIndex);
            }
        }

        /// <summary>
        /// Applies the changed crack point.
        /// </summary>
        private void ApplyChangedCrackPoint()
        {
            // Nothing is applied before a crack is picked on this tab.
            if (this.mSelectedCrack == null)
            {
                return;
            }

            CrackElm.CrackPoint crackPoint = this.crackPointUICtrlColorLinearElmPtPage.CrackPoint;
            if (crackPoint != null)
            {
                // When a point is selected it is replaced; otherwise, when a segment is selected,
                // the new point is inserted after the segment's first point.
                if (this.mPointIndex >= 0)
                {
                    this.ReplaceCrackPoint(crackPoint);
                }
                else if (this.mSegmentIndex >= 0)
                {
                    this.InsertCrackPoint(crackPoint);
                }
            }
            else
            {
                // With no crack point in the control only the width is applied, at the selected
                // point or else at the segment's first point: point -1 and segment 2 give index 2.
                // The list is then assigned back through the CrackPoints setter.
                int index = Math.Max(this.mPointIndex, this.mSegmentIndex);
                if (index >= 0)
                {
                    this.BeginTransaction();
                    List<CrackElm.CrackPoint> points = this.mSelectedCrack.CrackPoints;
                    points[index].InputWidth = this.crackPointUICtrlColorLinearElmPtPage.CrackWidth;
                    this.mSelectedCrack.CrackPoints = points;
                    this.EndTransaction();
                }
            }

            // The page is cleared after every apply, so each further change needs a new pick.
            this.ResetChangePage();
        }

        /// <summary>
        /// Resets the change page.
        /// </summary>
        private void ResetChangePage()
        {
            // Muted while fields and controls are cleared; -1 for both indices means nothing is
            // selected.
            this.mIgnoreEvents = true;
            this.mSelectedCrack = null;
            this.mPointIndex = -1;
            this.mSegmentIndex = -1;
            this.crackPointUICtrlColorLinearElmPtPage.CrackElmSerialNumber = 0;
            this.crackPointUICtrlColorLinearElmPtPage.AnchorPoint1 = Point3D.Undefined;
            this.crackPointUICtrlColorLinearElmPtPage.AnchorPoint2 = Point3D.Undefined;
            this.crackPointUICtrlColorLinearElmPtPage.ClearPoint();
            // Clears both keyboard and pick input of the entity picker.
            this.cbSelElmEntityElmPtPage.Clear(Brimeto.Sdk.UI.InputMethod.Keyboard | Brimeto.Sdk.UI.InputMethod.Pick);
            this.mIgnoreEvents = false;
            this.cbSelElmEntityElmPtPage.Focus();
        }

        /// <summary>
        /// Shows the selected crack point on the change page.
        /// </summary>
        /// <param name="previousPoint">The point before.</param>
        /// <param name="nextPoint">The point after.</param>
        /// <param name="index">The index of the point.</param>
        private void ShowCrackPoint(Point3D previousPoint, Point3D nextPoint, int index)
        {
            // When both auto skip options are on, the coordinate option is switched off, so only
            // the width is copied from the crack.
            if (this.crackPointUICtrlColorLinearElmPtPage.AutoSkipCoord && this.crackPointUICtrlColorLinearElmPtPage.AutoSkipWidth)
            {
                this.crackPointUICtrlColorLinearElmPtPage.AutoSkipCoord = false;
            }

            this.mIgnoreEvents = true;
            CrackElm crack = this.cbSelElmEntityElmPtPage.Entity as CrackElm;
            HoopsViewBase view = this.cbSelElmEntityElmPtPage.PickWindow as HoopsViewBase;
            if (crack == null && view == null)
            {
                return;
            }

            if (this.IsCrackHidden(crack, view))
            {
                return;
            }

            // For the last point the values are read from the point before it: with six points,
            // index 5 reads point 4.
            if (index == crack.CrackPoints.Count - 1)
            {
                index -= 1;
            }

            // Copies the crack point's coordinate into the control only when the coordinate option
            // is on and the point is defined.
            if (this.crackPointUICtrlColorLinearElmPtPage.AutoSkipCoord)
            {
                Point3D point = crack.CrackPoints[index].Point;
                if (!point.IsUndefined)
                {
                    this.crackPointUICtrlColorLinearElmPtPage.Point = crack.CrackPoints[index].Point;
                }
            }

            // Copies InputWidth, or Width when InputWidth is NaN; when both are NaN the control
            // keeps its width.
            if (this.crackPointUICtrlColorLinearElmPtPage.AutoSkipWidth)
            {
                if (!double.IsNaN(crack.CrackPoints[index].InputWidth))
                {
                    this.crackPointUICtrlColorLinearElmPtPage.CrackWidth = crack.CrackPoints[index].InputWidth;
                }
                else if (!double.IsNaN(crack.CrackPoints[index].Width))
                {
                    this.crackPointUICtrlColorLinearElmPtPage.CrackWidth = crack.CrackPoints[index].Width;
                }
            }

            this.crackPointUICtrlColorLinearElmPtPage.CrackElmSerialNumber = crack.SerialNumber;
            this.crackPointUICtrlColorLinearElmPtPage.AnchorPoint1 = previousPoint;
            this.crackPointUICtrlColorLinearElmPtPage.AnchorPoint2 = nextPoint;
            this.mIgnoreEvents = false;
            this.crackPointUICtrlColorLinearElmPtPage.Focus();
        }

        /// <summary>
        /// Replaces the selected crack point.
        /// </summary>
        /// <param name="crackPoint">The new crack point.</param>
        private void ReplaceCrackPoint(CrackElm.CrackPoint crackPoint)
        {
            // Replaces the point at mPointIndex and assigns the list back, inside one undo group.
            this.BeginTransaction();
            List<CrackElm.CrackPoint> points = this.mSelectedCrack.CrackPoints;
            points[this.mPointIndex] = crackPoint;
            this.mSelectedCrack.CrackPoints = points;
            this.EndTransaction();
        }

        /// <summary>
        /// Inserts a crack point into the selected segment.
        /// </summary>
        /// <param name="crackPoint">The new crack point.</param>
        private void InsertCrackPoint(CrackElm.CrackPoint crackPoint)
        {
            this.BeginTransaction();
            // Inserting at mSegmentIndex + 1 places the point between the segment's two points:
            // segment 2 gets the new point at index 3.
            CracksFunction.InsertCrackPoint(ref this.mSelectedCrack, this.mSegmentIndex + 1, crackPoint);
            this.EndTransaction();
        }

        /// <summary>
        /// Select Crack Changed Handler.
        /// </summary>
        private void CbSelectCrack_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Only a pick, not typed input, starts point selection on this tab.
            if (!this.mIgnoreEvents && this.IsShowCracks() && e.Cause == Brimeto.Sdk.UI.ValueChangeCause.Pick)
            {
                this.SelectCrackPoint();
            }
        }

        /// <summary>
        /// Change Page Key Handler.
        /// </summary>
        private void ColorLinear_PressKey(object sender, KeyEventArgs e)
        {
            // Tab only moves focus; any other key that passes the checks clears the error shown on
            // the entity picker and applies the change.
            if (!this.mIgnoreEvents && !this.crackPointUICtrlColorLinearElmPtPage.Validate(false, false) && this.IsShowCracks() && e.KeyCode != Keys.Tab)
            {
                this.statusProvider.SetError(this.cbSelElmEntityElmPtPage, string.Empty);
                this.ApplyChangedCrackPoint();
            }
        }

        /// <summary>
        /// Change Page Value Changed Handler.
        /// </summary>
        private void ColorLinear_InputChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Same checks as the key handler, but only a pick applies the change.
            if (!this.mIgnoreEvents && !this.crackPointUICtrlColorLinearElmPtPage.Validate(false, false) && this.IsShowCracks() && e.Cause == Brimeto.Sdk.UI.ValueChangeCause.Pick)
            {
                this.statusProvider.SetError(this.cbSelElmEntityElmPtPage, string.Empty);
                this.ApplyChangedCrackPoint();
            }
        }

        #endregion "Change Crack Point"

        #region "Combine Crack Area"

        /// <summary>
        /// Combines the crack ends inside the area.
        /// </summary>
        /// <param name="progressBar">An instance of <see cref="IProgressBarControl" />.</param>
        private void CombineCracksInArea(IProgressBarControl progressBar)
        {
            // Combination needs cracks shown, a clicked Hoops view and an area built from
            // mAnchorPoints in the current mode; otherwise it returns before touching the progress
            // bar.
            if (!this.IsShowCracks())
            {
                return;
            }

            HoopsViewBase view = this.coordinateCtrlCombineAreaModePage.ClickWindow as HoopsViewBase;
            if (view == null)
            {
                return;
            }

            PolySeg area = this.ConvertCoordinatesProjectToPage(this.mAnchorPoints, view, this.mCombineByRectangle);
            if (area == null)
            {
                return;
            }

            List<CrackEnd> crackEnds = new List<CrackEnd>();
            HoopsViewBase clickedView = this.coordinateCtrlCombineAreaModePage.ClickWindow as HoopsViewBase;
            // Each visible crack contributes its start, its end, or both, when those points are
            // visible and inside the area.
            foreach (CrackElm crack in this.GetVisibleCracks(clickedView))
            {
                List<int> indices = this.GetCrackPointsInArea(crack, area, view);
                if (indices.Contains(0))
                {
                    crackEnds.Add(new CrackEnd(crack, crack.CrackPoints[0].Point, 0));
                }

                if (indices.Contains(crack.CrackPoints.Count - 1))
                {
                    crackEnds.Add(new CrackEnd(crack, crack.CrackPoints[crack.CrackPoints.Count - 1].Point, 0));
                }
            }

            // The progress bar is kept in m_ProgressBar and set to zero before the combination
            // runs.
            this.m_ProgressBar = progressBar;
            this.m_ProgressBar.Title = StrongTypedStringTable.CombineCracks_Title;
            this.m_ProgressBar.SetProgress(0);
            this.m_ProgressBar.Description = StrongTypedStringTable.Combining_Title;

            if (crackEnds.Count != 0)
            {
                this.BeginTransaction();
                // The collected ends are combined using mAutoCombineDistance as the threshold, all
                // in one undo group; with no ends nothing is combined.
                new CracksMap(crackEnds, this.mAutoCombineDistance, this.mProject, this.m_ProgressBar).Combine();
                this.EndTransaction();
            }
        }

        /// <summary>
        /// Resets the combine page.
        /// </summary>
        private void ResetCombinePage()
        {
            this.mIgnoreEvents = true;
            // A new list replaces the anchors, so the combine area starts over.
            this.mAnchorPoints = new List<Point3D>();
            // Clearing the anchor point and returning to the generic cursor drops any rubber band
            // left from a previous first corner.
            this.coordinateCtrlCombineAreaModePage.AnchorPoint = null;
            this.coordinateCtrlCombineAreaModePage.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Generic;
            this.mIgnoreEvents = false;
            this.coordinateCtrlCombineAreaModePage.Focus();
        }

        /// <summary>
        /// Anchors the combine coordinate at the point.
        /// </summary>
        /// <param name="point">The anchor point.</param>
        private void AddCombineAnchorPoint(Point3D point)
        {
            // Anchors only when a result coordinate system exists and the point is 3D; the cursor
            // then becomes a rubber band from this corner.
            if (this.coordinateCtrlCombineAreaModePage.ResultCoordinateSystem != null && point.Is3D)
            {
                this.coordinateCtrlCombineAreaModePage.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(this.coordinateCtrlCombineAreaModePage.ClickWindow, point, this.coordinateCtrlCombineAreaModePage.ResultCoordinateSystem);
                this.coordinateCtrlCombineAreaModePage.CursorStyle = Brimeto.Sdk.UI.CursorStyle.RubberBand;
            }
        }

        /// <summary>
        /// Checks the combine coordinate.
        /// </summary>
        /// <param name="showError">Whether to show an error for an empty text.</param>
        /// <returns>True if the coordinate is empty or invalid.</returns>
        private bool HasCombineCoordinateError(bool showError)
        {
            // Any earlier error is cleared first. Empty text returns true and shows an error only
            // when showError is set; an undefined point, or one with fewer than two dimensions,
            // always shows an error.
            this.statusProvider.SetError(this.coordinateCtrlCombineAreaModePage, string.Empty);
            if (this.coordinateCtrlCombineAreaModePage.Text == string.Empty)
            {
                if (showError)
                {
                    this.statusProvider.SetError(this.coordinateCtrlCombineAreaModePage, StrongTypedStringTable.EditCrack_Error_EmptyCoordiante);
                }

                return true;
            }

            Point3D point = this.coordinateCtrlCombineAreaModePage.Coordinate;
            if (point.IsUndefined || point.Dimensions < 2)
            {
                this.statusProvider.SetError(this.coordinateCtrlCombineAreaModePage, StrongTypedStringTable.EditCrack_Error_InvalidCoordiante);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Combine Coordinate Changed Handler.
        /// </summary>
        private void CombineThresholdPoint_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Muted events and empty or invalid coordinates add no anchor.
            if (this.mIgnoreEvents || this.HasCombineCoordinateError(false))
            {
                return;
            }

            Point3D point = this.coordinateCtrlCombineAreaModePage.Coordinate;
            if (!point.Is3D)
            {
                point.Z = 0;
            }

            // Every accepted coordinate is added before the mode decides whether the area is
            // complete.
            this.mAnchorPoints.Add(point);

            if (this.mCombineByRectangle)
            {
                // Rectangle mode: the second corner completes the area. With the distance edit's
                // AutoTabExtSkip on, combination runs at once and the page resets; otherwise focus
                // goes to the distance edit and OK starts the combination.
                if (this.mAnchorPoints.Count >= 2)
                {
                    if (this.distanceEditCombineAreaModePage.AutoTabExtSkip)
                    {
                        BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new ProgressBarProcessFunction(this.CombineCracksInArea), true);
                        this.ResetCombinePage();
                        return;
                    }

                    this.distanceEditCombineAreaModePage.Focus();
                    return;
                }

                // After the first corner only the rubber band is anchored.
                this.AddCombineAnchorPoint(point);
                return;
            }

            // Polygon mode closes from the fourth point on, when the pick box around the newest
            // point contains the first anchor: A, B, C, then D within the aperture of A closes the
            // area with anchors A to D.
            if (this.mAnchorPoints.Count >= 4)
            {
                HoopsViewBase view = this.coordinateCtrlCombineAreaModePage.ClickWindow as HoopsViewBase;
                if (view == null)
                {
                    return;
                }

                PolySeg box = this.CreatePickBox(point, view);
                if (box == null)
                {
                    return;
                }

                if (this.IsPointInArea(this.mAnchorPoints[0], box, view))
                {
                    if (this.distanceEditCombineAreaModePage.AutoTabExtSkip)
                    {
                        BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new ProgressBarProcessFunction(this.CombineCracksInArea), true);
                        this.ResetCombinePage();
                    }
                    else
                    {
                        base.SetFocus(this.distanceEditCombineAreaModePage);
                    }
                }
            }

            // Redraws the polyline through the anchors after each polygon point.
            this.ShowHighlight();
        }

        /// <summary>
        /// Combine Coordinate Cursor Handler.
        /// </summary>
        private void CombineThresholdPoint_ShowGdiCursor(object sender, GdiCursorEventArgs e)
        {
            // The rubber line is drawn only in polygon mode; rectangle mode relies on the
            // control's rubber band cursor.
            if (this.coordinateCtrlCombineAreaModePage.ClickWindow is HoopsViewBase && !this.mCombineByRectangle)
            {
                this.ShowRubberLineCursor(e.MessagingView, e.MousePosition);
            }
        }

        /// <summary>
        /// CombineMethod Button Handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CombineMethod_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so one switch may fire it twice; each run
            // reads the same button, clears the anchors and saves.
            this.mCombineByRectangle = this.rdbByCoordinateCombineAreaModePage.Checked;
            this.ResetCombinePage();
            this.SaveGlobalSetting();
        }

        /// <summary>
        /// Combine Threshold Value Changed Event Handler.
        /// </summary>
        private void CombineThresholdValue_ValueChanged(object sender, EventArgs e)
        {
            // Only positive distances are accepted; any other value is replaced in the control by
            // the last accepted one.
            if (this.distanceEditCombineAreaModePage.Distance > 0)
            {
                this.mAutoCombineDistance = this.distanceEditCombineAreaModePage.Distance;
                this.ResetCombinePage();
                this.SaveGlobalSetting();
            }
            else
            {
                this.distanceEditCombineAreaModePage.SetDistance(this.mAutoCombineDistance, this.mProject);
            }
        }

        #endregion "Combine Crack Area"

        #region "Delete Crack Area"

        /// <summary>
        /// Deletes, cuts or removes the crack points inside the area.
        /// </summary>
        private void DeleteAreaMode()
        {
            // Deletion needs cracks shown, a clicked Hoops view with a view container and an area
            // built from mAnchorPoints in the current mode.
            if (!this.IsShowCracks())
            {
                return;
            }

            HoopsViewBase view = this.editAutoSkipCoordAutoSkipPage.ClickWindow as HoopsViewBase;
            if (view == null)
            {
                return;
            }

            PolySeg area = this.ConvertCoordinatesProjectToPage(this.mAnchorPoints, view, this.mDeleteByRectangle);
            if (area == null)
            {
                return;
            }

            if (view.ViewContainer == null)
            {
                return;
            }

            HoopsViewBase clickedView = this.editAutoSkipCoordAutoSkipPage.ClickWindow as HoopsViewBase;
            if (clickedView == null)
            {
                return;
            }

            // All changes to all cracks form one undo group.
            List<CrackElm> list = this.GetVisibleCracks(clickedView);
            this.BeginTransaction();
            foreach (CrackElm entity in list)
            {
                List<int> indices = this.GetCrackPointsInArea(entity, area, view);
                if (indices.Count == 0)
                {
                    continue;
                }

                CrackElm crack = entity;
                // Removing the whole crack takes precedence over cutting, and cutting over
                // removing points; a crack with no visible point in the area is left alone.
                if (this.mAutoRemoveWholeCrack)
                {
                    this.mProject.GetMemberContainer(MandatoryContainers.WorldView).Remove(crack.SerialNumber);
                }
                else if (this.mCutCracks)
                {
                    CracksFunction.CutCrackPoint(ref crack, indices, this.mProject);
                }
                else
                {
                    CracksFunction.RemoveCrackPoint(ref crack, indices, this.mProject);
                }
            }

            this.EndTransaction();
        }

        /// <summary>
        /// Resets the delete page.
        /// </summary>
        private void ResetDeletePage()
        {
            this.mIgnoreEvents = true;
            // A new list replaces the anchors, so the delete area starts over.
            this.mAnchorPoints = new List<Point3D>();
            this.editAutoSkipCoordAutoSkipPage.AnchorPoint = null;
            this.editAutoSkipCoordAutoSkipPage.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Generic;
            this.mIgnoreEvents = false;
            this.editAutoSkipCoordAutoSkipPage.Focus();
        }

        /// <summary>
        /// Anchors the delete coordinate at the point.
        /// </summary>
        /// <param name="point">The anchor point.</param>
        private void AddDeleteAnchorPoint(Point3D point)
        {
            if (this.editAutoSkipCoordAutoSkipPage.ResultCoordinateSystem != null && point.Is3D)
            {
                this.editAutoSkipCoordAutoSkipPage.AnchorPoint = new Brimeto.Sdk.UI.MousePosition(this.editAutoSkipCoordAutoSkipPage.ClickWindow, point, this.editAutoSkipCoordAutoSkipPage.ResultCoordinateSystem);
                this.editAutoSkipCoordAutoSkipPage.CursorStyle = Brimeto.Sdk.UI.CursorStyle.RubberBand;
            }
        }

        /// <summary>
        /// Checks the delete coordinate.
        /// </summary>
        /// <param name="showError">Whether to show an error for an empty text.</param>
        /// <returns>True if the coordinate is empty or invalid.</returns>
        private bool HasDeleteCoordinateError(bool showError)
        {
            this.statusProvider.SetError(this.editAutoSkipCoordAutoSkipPage, string.Empty);
            if (this.editAutoSkipCoordAutoSkipPage.Text == string.Empty)
            {
                if (showError)
                {
                    this.statusProvider.SetError(this.editAutoSkipCoordAutoSkipPage, StrongTypedStringTable.EditCrack_Error_EmptyCoordiante);
                }

                return true;
            }

            Point3D point = this.editAutoSkipCoordAutoSkipPage.Coordinate;
            if (point.IsUndefined || point.Dimensions < 2)
            {
                this.statusProvider.SetError(this.editAutoSkipCoordAutoSkipPage, StrongTypedStringTable.EditCrack_Error_InvalidCoordiante);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Delete Coordinate Changed Handler.
        /// </summary>
        private void AutoSkipCoord_CoordinateChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Muted events and empty or invalid coordinates add no anchor.
            if (this.mIgnoreEvents || this.HasDeleteCoordinateError(false))
            {
                return;
            }

            Point3D point = this.editAutoSkipCoordAutoSkipPage.Coordinate;
            if (!point.Is3D)
            {
                point.Z = 0;
            }

            this.mAnchorPoints.Add(point);

            // Rectangle mode deletes as soon as the second corner arrives, without waiting for OK,
            // then resets the page.
            if (this.mDeleteByRectangle)
            {
                if (this.mAnchorPoints.Count >= 2)
                {
                    this.DeleteAreaMode();
                    this.ResetDeletePage();
                    return;
                }

                this.AddDeleteAnchorPoint(point);
                return;
            }

            // Polygon mode closes as on the combine tab: from the fourth point on, when the newest
            // point's pick box contains the first anchor.
            if (this.mAnchorPoints.Count >= 4)
            {
                HoopsViewBase view = this.editAutoSkipCoordAutoSkipPage.ClickWindow as HoopsViewBase;
                if (view == null)
                {
                    return;
                }

                PolySeg box = this.CreatePickBox(point, view);
                if (box == null)
                {
                    return;
                }

                if (this.IsPointInArea(this.mAnchorPoints[0], box, view))
                {
                    this.DeleteAreaMode();
                    this.ResetDeletePage();
                }
            }

            this.ShowHighlight();
        }

        /// <summary>
        /// Delete Coordinate Cursor Handler.
        /// </summary>
        private void AutoSkipCoord_ShowGdiCursor(object sender, GdiCursorEventArgs e)
        {
            // The rubber line is drawn only in polygon mode; rectangle mode relies on the
            // control's rubber band cursor.
            if (this.editAutoSkipCoordAutoSkipPage.ClickWindow is HoopsViewBase && !this.mDeleteByRectangle)
            {
                this.ShowRubberLineCursor(e.MessagingView, e.MousePosition);
            }
        }

        /// <summary>
        /// Delete Area Method Handler.
        /// </summary>
        private void MeasureMode_CheckedChanged(object sender, EventArgs e)
        {
            // rdbChangeCrackAutoSkipPage checked means a rectangle area; both radio buttons are
            // wired here, and each change clears the anchors and saves.
            this.mDeleteByRectangle = this.rdbChangeCrackAutoSkipPage.Checked;
            this.ResetDeletePage();
            this.SaveGlobalSetting();
        }

        /// <summary>
        /// Cut Cracks Handler.
        /// </summary>
        private void AutoSkipCoord_CheckedChanged(object sender, EventArgs e)
        {
            // chkAutoSkipCoordAutoSkipPage holds the cut option that DeleteAreaMode applies when
            // whole cracks are not removed.
            this.mCutCracks = this.chkAutoSkipCoordAutoSkipPage.Checked;
            this.ResetDeletePage();
            this.SaveGlobalSetting();
        }

        /// <summary>
        /// Remove Whole Cracks Handler.
        /// </summary>
        private void AutoSkipWidth_CheckedChanged(object sender, EventArgs e)
        {
            // chkAutoSkipWidthAutoSkipPage holds the option that removes whole cracks, which
            // DeleteAreaMode checks before cutting.
            this.mAutoRemoveWholeCrack = this.chkAutoSkipWidthAutoSkipPage.Checked;
            this.ResetDeletePage();
            this.SaveGlobalSetting();
        }

        #endregion "Delete Crack Area"
    }
}
