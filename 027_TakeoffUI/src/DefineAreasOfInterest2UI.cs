/*
 * Runs a command panel where the user picks one surface-layer category, enters or clicks a
 * location, and on OK gets a linestring traced around the innermost region that contains that
 * point, either on the outline or offset to one side. Choosing a category counts the matching
 * members, builds regions on a worker thread while the UI thread polls a progress bar, and draws
 * the regions and location markers as plan-view overlays. The cached regionBuilder is shared by
 * all handlers, and setting it to null is how each one asks the next refresh to rebuild.
 * suppressEvents and resettingCategories stop control changes made by the code itself from
 * starting location lookups or rebuilds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.Reports;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;
using Node = Brimeto.Vce.Geometry.PolySeg.Node.Node;
using Region = Brimeto.Vce.Geometry.Region.Region;

namespace Takeoff.UI
{
    public partial class DefineAreasOfInterest2UI : CommandUI
    {
        private StatusProvider statusProvider;
        private System.ComponentModel.IContainer components;
        private UltraExplorerBar explorerBar;
        private UltraExplorerBarContainerControl locationContainer;
        private global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl categoryContainer;
        private global::Brimeto.Vce.UI.Controls.CoordinateEdit locationEdit;
        private RadioButton escrowCategoryRadio;
        private RadioButton organicCategoryRadio;
        private RadioButton topsoilCategoryRadio;
        private RadioButton influenceDtmCategoryRadio;
        private Label locationLabel;
        private global::Brimeto.Vce.UI.Controls.Layer layerSelector;
        private Label locationHintLabel;
        private Label messageLabel;
        private LayerVisibilityProvider layerVisibilityProvider;
        private Label layerLabel;
        private GroupBox categoryGroupBox;
        private GroupBox lockPointGroupBox;
        private DistanceEdit offsetDistanceEdit;
        private RadioButton offsetRadio;
        private RadioButton escrowRadio;
        private RadioButton alignmentRadio;
        private Label regionLabel;
        /// <summary>
        /// Each overlay id is generated once per panel, so adding and removing geometry only
        /// touches this panel's overlays in the plan view.
        /// </summary>
        private Guid regionOverlayId;
        private Guid spareOverlayId;
        private Guid markerOverlayId;
        private OverlayBag markerOverlay;
        private OverlayBag regionOverlay;
        /// <summary>
        /// Set by SelectRegionAt and UpdateLocation; while it is null, ValidateApply refuses OK and
        /// CreateOffsetLinestring does nothing.
        /// </summary>
        private Region selectedRegion;
        /// <summary>
        /// Cached regions for currentCategory; null means the next UpdateRegions or SelectRegionAt
        /// must run a full BuildRegions.
        /// </summary>
        private RegionBuilder regionBuilder;
        /// <summary>
        /// When true, the marker summary written by the next BuildRegions goes below the existing
        /// message text instead of replacing it; BuildRegions clears it after writing a summary.
        /// </summary>
        private bool appendMessages;
        private Brimeto.Vce.Gem.LayerSurfaceCategory currentCategory;
        private double gapTolerance;
        private string namePrefix;
        private ButtonTool projectSettingsTool;
        private ButtonTool addDtmTool;
        private ButtonTool editSurfaceLayersTool;
        /// <summary>
        /// Starts true so that the first time this command becomes top, OnTopCommandChanged clears
        /// every category instead of refreshing regions for a category that was never chosen.
        /// </summary>
        private bool resetPending;
        private bool afterCommandHooked;
        /// <summary>
        /// Starts true and is raised around code that writes to controls, so LocationValueChanged
        /// and the category handlers ignore those changes; OnAfterCommand skips one refresh while
        /// it is set and then clears it.
        /// </summary>
        private bool suppressEvents;
        /// <summary>
        /// Raised by any entity add, delete or edit, and read when the command becomes top again to
        /// decide whether the cached regions are stale.
        /// </summary>
        private bool modelChanged;
        private bool resettingCategories;
        /// <summary>
        /// These three fields pass data between BuildRegionsWithProgress and the worker thread:
        /// buildCategory is set before the thread starts, and the other two are written by the
        /// worker and read only after it has ended.
        /// </summary>
        private RegionBuilder builtRegionBuilder;
        private Brimeto.Vce.Gem.LayerSurfaceCategory buildCategory;
        private System.Collections.Generic.List<Brimeto.Vce.Gem.SiteImprovementLocation> siteImprovementLocations;
        /// <summary>
        /// Null when no project is open; most callers check for that and return early.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project VceProject
        {
            get
            {
                if (BrimetoOffice.TheOffice.CurrentProject == null)
                    return null;
                return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            }
        }
        /// <summary>
        /// The flags are set before InitializeComponent so that no handler acts on a half-built
        /// panel. Every handler hooked here (top-command change, the three model events, mouse
        /// move) is unhooked again in Dispose.
        /// </summary>
        public DefineAreasOfInterest2UI(ICommand cmd, string name = "")
            : base(cmd)
        {
            regionOverlayId = Guid.NewGuid();
            spareOverlayId = Guid.NewGuid();
            markerOverlayId = Guid.NewGuid();
            currentCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.None;
            namePrefix = "";
            resetPending = true;
            suppressEvents = true;
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // The coordinate editor is locked to the World container's coordinate system, so typed
            // and clicked points arrive in the same system the regions use.
            if (!DesignMode)
            {
                locationEdit.LockedCoordinateSystem = ((WorldView)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
            }
            IUiCommandProcessor vceCommandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
            // Each tool key starts with this command's key, which keeps it distinct from other
            // commands' tools; ToolClick matches on these keys.
            projectSettingsTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "TakeoffProjectSettings");
            ICommand takeoffProjectSettings = (ICommand)vceCommandProcessor.CommandList["9F3391FE-EEA2-4EE6-84FC-FD3482A8ED3A"];
            projectSettingsTool.SharedProps.Caption = AssemblyContext.GetResourceString("SDK_Takeoff_Log_title", true);
            projectSettingsTool.SharedProps.AppearancesSmall.Appearance.Image = takeoffProjectSettings.ImageSmall.ToBitmap(false);
            addDtmTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "AddDTM");
            ICommand takeoffEditDtm = (ICommand)vceCommandProcessor.CommandList["ACC46601-4DC5-4D17-9DA9-C04D4C6D05A1"];
            addDtmTool.SharedProps.Caption = takeoffEditDtm.CleanCaption();
            addDtmTool.SharedProps.AppearancesSmall.Appearance.Image = takeoffEditDtm.ImageSmall.ToBitmap(false);
            editSurfaceLayersTool = new global::Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "EditSurfaceMaterialLayers");
            ICommand takeoffEditSurfaceLayers = (ICommand)vceCommandProcessor.CommandList["FC2EEB60-79FF-4C31-9719-C07D7DDD86AC"];
            editSurfaceLayersTool.SharedProps.Caption = takeoffEditSurfaceLayers.CleanCaption();
            editSurfaceLayersTool.SharedProps.AppearancesSmall.Appearance.Image = takeoffEditSurfaceLayers.ImageSmall.ToBitmap(false);
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += new Brimeto.Sdk.UI.TopCommandChanged_Event(this.OnTopCommandChanged);
            Command.InternalTools = new ToolBase[] { projectSettingsTool, addDtmTool, editSurfaceLayersTool };
            // The model events only raise modelChanged, which defers the cost of a rebuild until
            // the command becomes top again.
            ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(this.OnEntityAdded);
            ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(this.OnEntityDeleted);
            ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(this.OnEntityEdited);
            // namePrefix becomes the first part of each created linestring's name.
            namePrefix = name;
            locationEdit.MouseMoveInViewEvent += new ViewMouseEventHandler(MouseMoveInView);
        }

        /// <summary>
        /// LoadOptions runs before the gap tolerance is read, so the saved layer is restored as
        /// soon as the panel loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            messageLabel.Text = "";
            LoadOptions();
            Project vceCoreProject = VceProject;
            var takeoffSettings = TakeoffSettings.ProvideObject(vceCoreProject);
            gapTolerance = takeoffSettings.RegionBuilderGapTolerance;
            FormatGapTolerance(gapTolerance);
        }

        /// <summary>
        /// Removing handlers with newly built delegates works because delegates with the same
        /// target and method compare equal. SaveOptions runs last, after the other cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= new Brimeto.Sdk.UI.TopCommandChanged_Event(this.OnTopCommandChanged);
                UnhookAfterCommand();
                RemoveAllOverlays();
                ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(this.OnEntityEdited);
                ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(this.OnEntityAdded);
                locationEdit.MouseMoveInViewEvent -= new ViewMouseEventHandler(MouseMoveInView);
                ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(this.OnEntityDeleted);
                if (components != null)
                    components.Dispose();
                SaveOptions();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two explorer-bar groups: the category radios, and the location editor, layer
        /// picker, labels and lock-point radios. The resource keys and Name strings do not match
        /// the field names (topsoilCategoryRadio is keyed rb2Escrow), so identify controls by
        /// field, not by resource key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefineAreasOfInterest2UI));
            global::Infragistics.Win.Appearance appearance1 = new global::Infragistics.Win.Appearance();
            global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup taroContainerGroup = new global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup takeoffContainerGroup = new global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.categoryContainer = new global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.categoryGroupBox = new System.Windows.Forms.GroupBox();
            this.topsoilCategoryRadio = new System.Windows.Forms.RadioButton();
            this.organicCategoryRadio = new System.Windows.Forms.RadioButton();
            this.locationHintLabel = new System.Windows.Forms.Label();
            this.locationLabel = new System.Windows.Forms.Label();
            this.locationEdit = new global::Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.lockPointGroupBox = new System.Windows.Forms.GroupBox();
            this.alignmentRadio = new System.Windows.Forms.RadioButton();
            this.offsetDistanceEdit = new global::Brimeto.Vce.UI.Controls.DistanceEdit();
            this.offsetRadio = new System.Windows.Forms.RadioButton();
            this.escrowRadio = new System.Windows.Forms.RadioButton();
            this.escrowCategoryRadio = new System.Windows.Forms.RadioButton();
            this.influenceDtmCategoryRadio = new System.Windows.Forms.RadioButton();
            this.locationContainer = new global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.layerLabel = new System.Windows.Forms.Label();
            this.regionLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.layerSelector = new global::Brimeto.Vce.UI.Controls.Layer();
            this.statusProvider = new global::Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.explorerBar = new global::Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.layerVisibilityProvider = new global::Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider(this.components);
            this.ButtonPanel.SuspendLayout();
            this.categoryGroupBox.SuspendLayout();
            this.lockPointGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.SuspendLayout();
            //
            // ButtonPanel
            //
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            //
            // Cancel
            //
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.CancelClick);
            //
            // Ok
            //
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.OkClick);
            //
            // taroContainer
            //
            this.categoryContainer.Controls.Add(this.categoryGroupBox);
            resources.ApplyResources(this.categoryContainer, "taroContainer");
            this.categoryContainer.Name = "taroContainer";
            //
            // gbSurfaceCategory
            //
            resources.ApplyResources(this.categoryGroupBox, "gbSurfaceCategory");
            this.categoryGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.categoryGroupBox.Controls.Add(this.topsoilCategoryRadio);
            this.categoryGroupBox.Controls.Add(this.organicCategoryRadio);
            this.categoryGroupBox.Controls.Add(this.escrowCategoryRadio);
            this.categoryGroupBox.Controls.Add(this.influenceDtmCategoryRadio);
            this.categoryGroupBox.Name = "gbSurfaceCategory";
            this.categoryGroupBox.TabStop = false;
            // 
            // rb2Escrow
            // 
            resources.ApplyResources(this.topsoilCategoryRadio, "rb2Escrow");
            this.topsoilCategoryRadio.BackColor = System.Drawing.Color.Transparent;
            this.topsoilCategoryRadio.Name = "rb2Escrow";
            this.topsoilCategoryRadio.TabStop = true;
            this.topsoilCategoryRadio.UseVisualStyleBackColor = false;
            this.topsoilCategoryRadio.CheckedChanged += new System.EventHandler(this.TopsoilCategoryCheckedChanged);
            //
            // rb2Offset
            //
            resources.ApplyResources(this.organicCategoryRadio, "rb2Offset");
            this.organicCategoryRadio.BackColor = System.Drawing.Color.Transparent;
            this.organicCategoryRadio.Name = "rb2Offset";
            this.organicCategoryRadio.UseVisualStyleBackColor = false;
            this.organicCategoryRadio.CheckedChanged += new System.EventHandler(this.OrganicCategoryCheckedChanged);
            //
            // TOPSOIL
            //
            resources.ApplyResources(this.escrowCategoryRadio, "TOPSOIL");
            this.escrowCategoryRadio.BackColor = System.Drawing.Color.Transparent;
            this.escrowCategoryRadio.Name = "TOPSOIL";
            this.escrowCategoryRadio.UseVisualStyleBackColor = false;
            this.escrowCategoryRadio.CheckedChanged += new System.EventHandler(this.EscrowCategoryCheckedChanged);
            //
            // ORGANIC
            //
            resources.ApplyResources(this.influenceDtmCategoryRadio, "ORGANIC");
            this.influenceDtmCategoryRadio.BackColor = System.Drawing.Color.Transparent;
            this.influenceDtmCategoryRadio.Name = "ORGANIC";
            this.influenceDtmCategoryRadio.UseVisualStyleBackColor = false;
            this.influenceDtmCategoryRadio.CheckedChanged += new System.EventHandler(this.InfluenceDtmCategoryCheckedChanged);
            //
            // taroContainer2
            //
            this.locationContainer.Controls.Add(this.layerLabel);
            this.locationContainer.Controls.Add(this.regionLabel);
            this.locationContainer.Controls.Add(this.messageLabel);
            this.locationContainer.Controls.Add(this.layerSelector);
            this.locationContainer.Controls.Add(this.locationHintLabel);
            this.locationContainer.Controls.Add(this.locationLabel);
            this.locationContainer.Controls.Add(this.locationEdit);
            this.locationContainer.Controls.Add(this.lockPointGroupBox);
            resources.ApplyResources(this.locationContainer, "taroContainer2");
            this.locationContainer.Name = "taroContainer2";
            //
            // Label2
            //
            resources.ApplyResources(this.layerLabel, "Label2");
            this.layerLabel.BackColor = System.Drawing.Color.Transparent;
            this.layerLabel.Name = "Label2";
            //
            // labAOI2Location
            //
            resources.ApplyResources(this.regionLabel, "labAOI2Location");
            this.regionLabel.BackColor = System.Drawing.Color.Transparent;
            this.regionLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.regionLabel.Name = "labAOI2Location";
            //
            // lbLayers
            //
            resources.ApplyResources(this.messageLabel, "lbLayers");
            this.messageLabel.BackColor = System.Drawing.Color.Transparent;
            this.messageLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.messageLabel.Name = "lbLayers";
            //
            // INFLUENCE_DTM
            //
            resources.ApplyResources(this.layerSelector, "INFLUENCE_DTM");
            this.layerSelector.BackColor = System.Drawing.Color.Transparent;
            this.layerVisibilityProvider.SetLayerVisibilityProvider(this.layerSelector, this.layerVisibilityProvider);
            this.layerSelector.Name = "INFLUENCE_DTM";
            this.layerSelector.StatusProvider = this.statusProvider;
            //
            // Label1
            //
            resources.ApplyResources(this.locationHintLabel, "Label1");
            this.locationHintLabel.BackColor = System.Drawing.Color.Transparent;
            this.locationHintLabel.Name = "Label1";
            //
            // lLocation
            //
            resources.ApplyResources(this.locationLabel, "lLocation");
            this.locationLabel.BackColor = System.Drawing.Color.Transparent;
            this.locationLabel.Name = "lLocation";
            //
            // lqLocation
            //
            resources.ApplyResources(this.locationEdit, "lqLocation");
            this.locationEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Azimuth;
            this.locationEdit.AutoTabInGrid = false;
            this.locationEdit.BackColor = System.Drawing.Color.Transparent;
            this.locationEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.locationEdit.DisplayPointID = false;
            this.locationEdit.FormatProperty.SingleRevolutionMode = 2;
            this.locationEdit.Name = "lqLocation";
            this.locationEdit.StatusProvider = this.statusProvider;
            this.locationEdit.TabsNeeded = 0;
            this.locationEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.LocationValueChanged);
            //
            // gbLockPointTo
            //
            resources.ApplyResources(this.lockPointGroupBox, "gbLockPointTo");
            this.lockPointGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.lockPointGroupBox.Controls.Add(this.alignmentRadio);
            this.lockPointGroupBox.Controls.Add(this.offsetDistanceEdit);
            this.lockPointGroupBox.Controls.Add(this.offsetRadio);
            this.lockPointGroupBox.Controls.Add(this.escrowRadio);
            this.lockPointGroupBox.Name = "gbLockPointTo";
            this.lockPointGroupBox.TabStop = false;
            //
            // rbAlignment
            //
            resources.ApplyResources(this.alignmentRadio, "rbAlignment");
            this.alignmentRadio.BackColor = System.Drawing.Color.Transparent;
            this.alignmentRadio.Name = "rbAlignment";
            this.alignmentRadio.TabStop = true;
            this.alignmentRadio.UseVisualStyleBackColor = false;
            this.alignmentRadio.CheckedChanged += new System.EventHandler(this.AlignmentCheckedChanged);
            //
            // dLocation
            //
            resources.ApplyResources(this.offsetDistanceEdit, "dLocation");
            this.offsetDistanceEdit.AutoTabInGrid = false;
            this.offsetDistanceEdit.BackColor = System.Drawing.Color.Transparent;
            this.offsetDistanceEdit.CursorStyle = global::Brimeto.Sdk.UI.CursorStyle.FixedSlope;
            this.offsetDistanceEdit.Name = "dLocation";
            this.offsetDistanceEdit.ShowCircleCursor = false;
            this.offsetDistanceEdit.TabsNeeded = 0;
            //
            // rbOffset
            //
            resources.ApplyResources(this.offsetRadio, "rbOffset");
            this.offsetRadio.BackColor = System.Drawing.Color.Transparent;
            this.offsetRadio.Name = "rbOffset";
            this.offsetRadio.TabStop = true;
            this.offsetRadio.UseVisualStyleBackColor = false;
            this.offsetRadio.CheckedChanged += new System.EventHandler(this.OffsetCheckedChanged);
            //
            // rbEscrow
            //
            resources.ApplyResources(this.escrowRadio, "rbEscrow");
            this.escrowRadio.BackColor = System.Drawing.Color.Transparent;
            this.escrowRadio.Name = "rbEscrow";
            this.escrowRadio.TabStop = true;
            this.escrowRadio.UseVisualStyleBackColor = false;
            this.escrowRadio.CheckedChanged += new System.EventHandler(this.EscrowCheckedChanged);
            //
            // taroContainerGroup
            //
            taroContainerGroup.Container = this.categoryContainer;
            taroContainerGroup.Settings.ContainerHeight = 96;
            taroContainerGroup.Settings.ShowExpansionIndicator = global::Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(taroContainerGroup, "taroContainerGroup");
            //
            // takeoffContainerGroup
            //
            takeoffContainerGroup.Container = this.locationContainer;
            takeoffContainerGroup.Settings.ContainerHeight = 99;
            takeoffContainerGroup.Settings.ShowExpansionIndicator = global::Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(takeoffContainerGroup, "takeoffContainerGroup");
            //
            // UltraExplorerBar1
            //
            this.explorerBar.AcceptsFocus = global::Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.AnimationEnabled = false;
            appearance1.Cursor = Cursors.Default;
            this.explorerBar.Appearance = appearance1;
            this.explorerBar.BorderStyle = global::Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBar.Controls.Add(this.categoryContainer);
            this.explorerBar.Controls.Add(this.locationContainer);
            resources.ApplyResources(this.explorerBar, "UltraExplorerBar1");
            this.explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            taroContainerGroup,
            takeoffContainerGroup});
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.explorerBar.GroupSettings.ShowExpansionIndicator = global::Infragistics.Win.DefaultableBoolean.True;
            this.explorerBar.GroupSettings.Style = global::Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
            this.explorerBar.GroupSpacing = 4;
            this.explorerBar.Margins.Bottom = 4;
            this.explorerBar.Margins.Left = 4;
            this.explorerBar.Margins.Right = 4;
            this.explorerBar.Margins.Top = 4;
            this.explorerBar.Name = "UltraExplorerBar1";
            this.explorerBar.SettingsKey = "TakeoffAreaOfInterest2UIUltraExplorerBar";
            this.explorerBar.ShowDefaultContextMenu = false;
            this.explorerBar.TabStop = false;
            this.explorerBar.UseLargeGroupHeaderImages = global::Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupCollapsing += new global::Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ExplorerBarGroupCollapsing);
            //
            // AreasOfInterest2UI
            //
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.explorerBar);
            this.Name = "AreasOfInterest2UI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            this.categoryGroupBox.ResumeLayout(false);
            this.categoryGroupBox.PerformLayout();
            this.lockPointGroupBox.ResumeLayout(false);
            this.lockPointGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// On activation, AfterCommand is hooked and regions are refreshed, or the categories are
        /// reset the first time. On deactivation, AfterCommand is unhooked, the overlays are
        /// removed and modelChanged is cleared, so only model changes made while another command is
        /// on top force a rebuild.
        /// </summary>
        private void OnTopCommandChanged()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
            {
                HookAfterCommand();
                if (resetPending == true)
                {
                    resetPending = false;
                    ResetCategories();
                    return;
                }
                if (modelChanged == true)
                {
                    // Dropping the cache makes UpdateRegions call BuildRegions instead of updating
                    // the old regions in place.
                    regionBuilder = null;
                }
                RefreshRegions(currentCategory);
                return;
            }
            UnhookAfterCommand();
            RemoveAllOverlays();
            modelChanged = false;
        }
        /// <summary>
        /// The flag prevents a second subscription, since the command can become top many times.
        /// </summary>
        private void HookAfterCommand()
        {
            if (afterCommandHooked == false)
            {
                BrimetoOffice.TheOffice.CommandProcessor.AfterCommand += new Brimeto.Sdk.UI.CommandUiEventHandler(this.OnAfterCommand);
                afterCommandHooked = true;
            }
        }

        private void UnhookAfterCommand()
        {
            if (afterCommandHooked == true)
            {
                BrimetoOffice.TheOffice.CommandProcessor.AfterCommand -= new Brimeto.Sdk.UI.CommandUiEventHandler(this.OnAfterCommand);
                afterCommandHooked = false;
            }
        }
        /// <summary>
        /// Runs after any other command finishes while this panel is top, because that command may
        /// have changed the layers or the settings.
        /// </summary>
        private void OnAfterCommand(Brimeto.Sdk.UI.IUiCommand command)
        {
            // The panel's own command is ignored, so its own operations never trigger this
            // rebuild.
            if (command == Command)
            {
                return;
            }
            if ((VceProject == null))
            {
                return;
            }
            // While suppressEvents is set, this pass skips the rebuild and then clears the flag,
            // so only the following command causes a rebuild.
            if ((suppressEvents == false))
            {
                regionBuilder = null;
                RefreshRegions(currentCategory);
            }
            suppressEvents = false;

            Project vceCoreProject = VceProject;
            var takeoffSettings = TakeoffSettings.ProvideObject(vceCoreProject);
            // Picks up a gap tolerance that changed while the other command ran, for example in
            // the project settings tool.
            if (gapTolerance != takeoffSettings.RegionBuilderGapTolerance)
            {
                gapTolerance = takeoffSettings.RegionBuilderGapTolerance;
                FormatGapTolerance(gapTolerance);
            }
        }

        private void OnEntityAdded(object sender, EntityEventArgs e)
        {
            modelChanged = true;
        }

        private void OnEntityDeleted(object sender, EntityEventArgs e)
        {
            modelChanged = true;
        }

        private void OnEntityEdited(object sender, EntityEventArgs e)
        {
            modelChanged = true;
        }
        /// <summary>
        /// Formats the tolerance in the project's linear units after setting NumberOfDecimals to 4
        /// on the properties taken from that unit; with no project it does nothing.
        /// </summary>
        private void FormatGapTolerance(double tolerance)
        {
            Project vceCoreProject = VceProject;
            if ((vceCoreProject == null))
            {
                return;
            }
            Linear vceLinear = (Linear)vceCoreProject.Units.Linear;

            Brimeto.Vce.Units.LinearFormatProperties properties = (LinearFormatProperties)((IUnitBase)vceCoreProject.Units.Linear).Properties;
            ((FormatProperties)properties).NumberOfDecimals = 4;
            vceLinear.Format(tolerance, properties);
        }
        /// <summary>
        /// Each tool runs its command through the command processor, matched by key; only the
        /// project-settings call also passes a type.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs a)
        {
            Brimeto.Sdk.UI.IExecuteCommandProcessor vceCommandProcessor;
            if (a.Tool.Key == projectSettingsTool.Key)
            {
                vceCommandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
                vceCommandProcessor.ExecuteCommand("9F3391FE-EEA2-4EE6-84FC-FD3482A8ED3A", typeof(TakeoffProjectSettings));
            }
            else if (a.Tool.Key == addDtmTool.Key)
            {
                vceCommandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
                vceCommandProcessor.ExecuteCommand("ACC46601-4DC5-4D17-9DA9-C04D4C6D05A1");
            }
            else if (a.Tool.Key == editSurfaceLayersTool.Key)
            {
                vceCommandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
                vceCommandProcessor.ExecuteCommand("FC2EEB60-79FF-4C31-9719-C07D7DDD86AC");
            }
        }
        /// <summary>
        /// A serial of 0 means no layer was saved, and the current selection is kept. The lock
        /// option always starts on alignment, which also leaves the distance editor disabled
        /// through AlignmentCheckedChanged.
        /// </summary>
        private void LoadOptions()
        {
            uint layerSerial = OptionsManager.GetUint("SDK_Takeoff_locationLayer", 0);
            if (layerSerial > 0)
            {
                layerSelector.SelectBySerialNumber(layerSerial, VceProject);
            }
            alignmentRadio.Checked = true;
        }
        /// <summary>
        /// resettingCategories is raised while the radios are unchecked, so a handler that fires
        /// does not rebuild regions. The location editor stays disabled until a category is chosen
        /// again.
        /// </summary>
        private void ResetCategories()
        {
            resettingCategories = true;
            topsoilCategoryRadio.Checked = false;
            statusProvider.SetError(topsoilCategoryRadio, string.Empty);
            organicCategoryRadio.Checked = false;
            statusProvider.SetError(organicCategoryRadio, string.Empty);
            escrowCategoryRadio.Checked = false;
            statusProvider.SetError(escrowCategoryRadio, string.Empty);
            influenceDtmCategoryRadio.Checked = false;
            statusProvider.SetError(influenceDtmCategoryRadio, string.Empty);
            locationLabel.Enabled = false;
            locationEdit.Enabled = false;
            // Clearing suppressEvents here lets the user's next category or location change take
            // effect.
            suppressEvents = false;
            resettingCategories = false;
        }
        /// <summary>
        /// The lock option is stored as 0 for alignment, 1 for escrow and 2 for offset; for
        /// example, with the offset radio checked the value saved is 2.
        /// </summary>
        private void SaveOptions()
        {
            OptionsManager.SetValue("SDK_Takeoff_locationLayer", layerSelector.SelectedSerialNumber());

            int offsetType = 0;
            if (escrowRadio.Checked)
            {
                offsetType = 1;
            }
            else if (offsetRadio.Checked)
            {
                offsetType = 2;
            }
            OptionsManager.SetValue("SDK_Takeoff_OffsetType", offsetType);
        }
        /// <summary>
        /// Returns None when no radio is checked; the radios are tested in a fixed order and the
        /// first checked one wins.
        /// </summary>
        private Brimeto.Vce.Gem.LayerSurfaceCategory GetSelectedCategory()
        {
            Brimeto.Vce.Gem.LayerSurfaceCategory vceLayerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.None;
            if (topsoilCategoryRadio.Checked)
            {
                vceLayerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.Topsoil;
            }
            else if (organicCategoryRadio.Checked)
            {
                vceLayerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.Organic;
            }
            else if (escrowCategoryRadio.Checked)
            {
                vceLayerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.Escrow;
            }
            else if (influenceDtmCategoryRadio.Checked)
            {
                vceLayerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.InfluenceDtm;
            }
            return vceLayerSurfaceCategory;
        }
        /// <summary>
        /// The wait cursor covers the possibly long build inside UpdateRegions, and earlier errors
        /// are cleared first so only the new result is shown.
        /// </summary>
        private void RefreshRegions(Brimeto.Vce.Gem.LayerSurfaceCategory category)
        {
            using (var vcePostWaitCursor = new PostWaitCursor())
            {
                ClearErrors();
                UpdateRegions(category);
            }
        }
        private void RemoveOverlay(Guid overlayId)
        {
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayId);
        }
        /// <summary>
        /// With no cache it runs a full build, which may be cancelled, and draws the result. With a
        /// cache that has regions, it updates those regions in place for the category and redraws.
        /// A cache with no regions is left unchanged.
        /// </summary>
        private void UpdateRegions(Brimeto.Vce.Gem.LayerSurfaceCategory category)
        {
            Project vceCoreProject = VceProject;
            if (vceCoreProject == null)
            {
                return;
            }
            bool cancelled = false;
            if (regionBuilder == null)
            {
                regionBuilder = BuildRegions(category, out cancelled);
                DrawRegions();
            }
            else
            {
                if (regionBuilder.Regions().Count > 0)
                {
                    Brimeto.Vce.Gem.LayerSurface.UpdateSiteImprovementRegions(vceCoreProject, regionBuilder, category);
                    DrawRegions();
                }
            }
            // A null builder after a cancel only clears the errors, because ResetCategories has
            // already run. Any other null result removes the overlays and shows err1 on the
            // location editor.
            if (regionBuilder == null)
            {
                if (cancelled == true)
                {
                    ClearErrors();
                }
                else
                {
                    RemoveAllOverlays();
                    statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_err1", true));
                }
            }
        }
        /// <summary>
        /// The old region overlay is always removed first, so repeated draws never stack.
        /// Transparency 100 gives an alpha of 0 in AddRegionPolygons, because |100 − 100| / 100 ×
        /// 55 = 0.
        /// </summary>
        private void DrawRegions()
        {
            RemoveOverlay(regionOverlayId);
            Project vceCoreProject = VceProject;
            if ((regionBuilder != null) && vceCoreProject != null)
            {
                regionOverlay = new OverlayBag(regionOverlayId);
                IModel3DCompSettings takeoffSettings = Model3DCompSettings.ProvideSettingsObject(vceCoreProject);
                byte num = 100;
                AddRegionPolygons(regionBuilder.Regions(), num, takeoffSettings);
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, regionOverlay);
            }
        }
        /// <summary>
        /// Depth-first search in which a PointInPolyseg result of 1 counts as inside. It goes into
        /// the children of the first region that contains the point, so nested regions return the
        /// deepest one, and it returns null when no region contains the point.
        /// </summary>
        private Region FindRegion(IEnumerable<Region> regions, Point3D point)
        {
            foreach (Region region1 in regions)
            {
                if ((int)region1.AreaPolyseg().PointInPolyseg(point) != 1)
                    continue;
                Region childRegion = FindRegion(region1.ChildRegions(), point);
                if (childRegion != null)
                    return childRegion;
                return region1;
            }
            return null;
        }
        /// <summary>
        /// Builds the regions if there is no cache. Both failures, no regions or no region at the
        /// point, show err2 and return false; on success selectedRegion holds the region that was
        /// found.
        /// </summary>
        private bool SelectRegionAt(Point3D point)
        {
            Brimeto.Vce.Gem.LayerSurfaceCategory vceLayerSurfaceCategory = GetSelectedCategory();
            if ((regionBuilder == null))
            {
                bool cancelled;
                regionBuilder = BuildRegions(vceLayerSurfaceCategory, out cancelled);
            }
            if ((regionBuilder == null))
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_err2", true));
                return false;
            }
            selectedRegion = FindRegion(regionBuilder.Regions(), point);
            if ((selectedRegion == null))
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_err2", true));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shows the region under the cursor as the mouse moves, using only the cached regions and
        /// never building them. Views that are not ViewBase, have no spatial container, or whose
        /// coordinate-system serial is not 2 leave the label empty.
        /// </summary>
        protected void MouseMoveInView(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor sendingView, Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter e)
        {
            if ((regionBuilder == null))
            {
                regionLabel.Text = string.Empty;
                return;
            }
            var view = sendingView as Brimeto.Vce.UI.Controls.ViewBase;
            if ((view == null))
            {
                regionLabel.Text = string.Empty;
                return;
            }
            var container = ((IRenderedModel)sendingView).ViewContainer as Brimeto.Vce.Interfaces.SnapIn.ISpacialContainer;
            if ((container == null))
            {
                regionLabel.Text = string.Empty;
                return;
            }
            if (container.CoordinateSystemDefinition.ContainerSerial != 2)
            {
                regionLabel.Text = string.Empty;
                return;
            }
            // Page coordinates from the mouse event are converted to project coordinates before
            // the hit test, to match the region geometry.
            Point3D pointInWorld = view.ConvertPageToProject(new Point3D(e.X, e.Y));

            Region region;
            GetSelectedCategory();
            region = FindRegion(regionBuilder.Regions(), pointInWorld);

            if ((region != null))
            {
                regionLabel.Text = GetRegionText(region);
                return;
            }
            regionLabel.Text = string.Empty;
        }
        /// <summary>
        /// The serial is read only when there are exactly two user attributes, from the second one;
        /// any other count returns 0, which AddRegionPolygons treats as a region not to draw.
        /// </summary>
        private uint GetPolySegSerial(PolySeg polySeg)
        {
            if (polySeg.UserDefinedAttributes == null || polySeg.UserDefinedAttributes.Count != 2)
                return 0;
            return (uint)polySeg.UserDefinedAttributes[1];
        }

        /// <summary>
        /// Runs on the worker thread and writes its results into shared fields;
        /// siteImprovementLocations is passed by ref and filled by the build.
        /// </summary>
        private void BuildRegionsWorker()
        {
            builtRegionBuilder = Brimeto.Vce.Gem.LayerSurface.BuildSiteImprovementRegions(VceProject, buildCategory, true, ref siteImprovementLocations);
        }
        /// <summary>
        /// The outputs are cleared before the thread starts, so a cancelled run, or one that
        /// produces nothing, returns null.
        /// </summary>
        private RegionBuilder BuildRegionsWithProgress(Project project, LayerSurfaceCategory category, out bool cancelled)
        {
            cancelled = false;
            buildCategory = category;
            builtRegionBuilder = null;
            siteImprovementLocations = null;
            CYRAREX_ProgressBar.Cancelled = false;
            CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_progress_title", true);
            CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_progress_description", true);
            Thread thread1 = new Thread(BuildRegionsWorker);
            thread1.Start();
            // Waits for the thread to show as alive: 10 ms sleeps, up to about 52 tries (roughly
            // half a second) before giving up and moving on to polling.
            int startTries = 50;
            while ((thread1.IsAlive == false))
            {
                Thread.Sleep(10);
                if (startTries-- < 0)
                {
                    break;
                }
            }
            double progress = 0;
            Thread.Sleep(10);
            // Polls every 50 ms until the worker ends. The bar value does not measure the work: it
            // rises 5 per tick from 0 to 85, then to 91 and 97, stops changing once above 95, and
            // the bar shows 97 until the worker ends.
            while ((thread1.IsAlive == true))
            {
                Thread.Sleep(50);
                // On cancel, the worker is aborted, the categories are reset so the user must
                // choose again, both outputs are cleared, and Join waits for the thread to end
                // before the method reports cancelled.
                if ((CYRAREX_ProgressBar.Cancelled == true))
                {
                    thread1.Abort();
                    this.ResetCategories();
                    messageLabel.Text = "";
                    messageLabel.Refresh();
                    siteImprovementLocations = null;
                    builtRegionBuilder = null;
                    thread1.Join();
                    cancelled = true;
                    break;
                }
                CYRAREX_ProgressBar.SetProgress((int)progress);
                if (!(progress > 95))
                {
                    if (progress > 80)
                    {
                        progress = progress + 6;
                    }
                    else if (progress > 85)
                    {
                        progress = progress + 11;
                    }
                    else if (progress > 90)
                    {
                        progress = progress + 13;
                    }
                    else
                    {
                        progress = progress + 5;
                    }
                }
            }
            RegionBuilder result = builtRegionBuilder;
            // Clearing the title after the loop leaves the progress bar without the
            // region-building caption.
            CYRAREX_ProgressBar.Title = string.Empty;
            return result;
        }
        /// <summary>
        /// A null build returns at once and leaves the marker overlay as it was. Otherwise this
        /// method replaces the markers and writes a message that counts the locations by status.
        /// </summary>
        private RegionBuilder BuildRegions(LayerSurfaceCategory category, out bool cancelled)
        {
            Project vceCoreProject = VceProject;
            RegionBuilder track = BuildRegionsWithProgress(vceCoreProject, category, out cancelled);
            if ((track == null))
            {
                return null;
            }

            RemoveOverlay(markerOverlayId);
            markerOverlay = new OverlayBag(markerOverlayId);
            int clearedCount = 0;
            int advisoryCount = 0;
            // Cleared locations get red rectangles and Advisory locations get blue crosses;
            // locations with any other status get no marker and are not counted.
            foreach (SiteImprovementLocation location1 in siteImprovementLocations)
            {
                if ((location1.Status == SiteImprovementLocationStatus.Cleared))
                {
                    clearedCount = (clearedCount + 1);
                    markerOverlay.AddMarker(location1.Point, GraphicMarkerTypes.Rectangle, System.Drawing.Color.Red.ToArgb(), "", System.Drawing.Color.Red.ToArgb(), 0, 5);
                }
                else if ((location1.Status == SiteImprovementLocationStatus.Advisory))
                {
                    advisoryCount = (advisoryCount + 1);
                    markerOverlay.AddMarker(location1.Point, GraphicMarkerTypes.Cross, System.Drawing.Color.Blue.ToArgb(), "", System.Drawing.Color.Blue.ToArgb(), 0, 5);
                }
            }
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, markerOverlay);

            string str = "";

            // With, for example, 2 cleared and 1 advisory location, the message is the ml6 text
            // with 2, a line break, and the ml7 text with 1. With neither kind present, the
            // message label is left unchanged.
            if (clearedCount > 0 || advisoryCount > 0)
            {
                string advisoryMessage = "";
                if (clearedCount > 0)
                {
                    str = string.Format(AssemblyContext.GetResourceString("SDK_Takeoff_err_ml6", true), clearedCount);
                }
                if (advisoryCount > 0)
                {
                    if ((str.Length > 0))
                    {
                        str = (str + "\n");
                    }
                    advisoryMessage = string.Format(AssemblyContext.GetResourceString("SDK_Takeoff_err_ml7", true), advisoryCount);
                    str = (str + advisoryMessage);
                }
                // Appending adds the summary below text left by CountSurfaceLayerMembers or
                // UpdateLocation, and only when that text is not empty.
                if ((appendMessages == true))
                {
                    string text = messageLabel.Text;
                    if ((text.Length > 0))
                    {
                        text = (text + "\n" + str);
                        messageLabel.Text = text;
                    }
                }
                else
                {
                    messageLabel.Text = str;
                }
                appendMessages = false;
            }
            return track;
        }
        /// <summary>
        /// Walks the region tree recursively. Each region is flattened and its common-edge flag
        /// cleared, even when it is not drawn, and only outlines with a nonzero serial are
        /// linearized with the project tolerances and added as hollow polygons.
        /// </summary>
        private void AddRegionPolygons(ReadOnlyCollection<Region> regions, byte transparency, IModel3DCompSettings settings)
        {
            if (((regions == null) || (regions.Count <= 0)))
            {
                return;
            }
            int num = 100;
            foreach (Region region in regions)
            {
                PolySeg vcePolySeg = RegionFlattener.Flatten(region);
                region.ClearCommonEdgeFlag();
                if (vcePolySeg != null)
                {
                    uint serial = GetPolySegSerial(vcePolySeg);
                    if (serial != 0)
                    {
                        PolySeg vcePolySeg2 = vcePolySeg.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, num, null, false, 0);
                        List<Point3D> track = new List<Point3D>();
                        Node track2 = vcePolySeg2.FirstNode;
                        while (track2 != null)
                        {
                            track.Add(track2.Point);
                            track2 = track2.Next;
                        }
                        // Alpha is |100 − transparency| / 100 × 55, capped at 35. For example, 50
                        // gives 27, and 0 gives 55, which the cap lowers to 35.
                        int alpha = (int)(Math.Abs(100.0 - transparency) / 100.0 * 55.0);
                        if ((alpha > 35))
                        {
                            alpha = 35;
                        }
                        // The outline and fill colors both come from SISupport.GetColor for this
                        // region's serial.
                        Color color = SISupport.GetColor(VceProject, serial);

                        int argb = color.ToArgb();
                        regionOverlay.AddPolygon(FillStyle.Hollow, argb, argb, track.ToArray(), track.Count, Convert.ToByte(alpha));
                    }
                }
                AddRegionPolygons(region.ChildRegions(), transparency, settings);
            }
        }
        /// <summary>
        /// Starts with orange and isTopsoilLandscape false. If MaterialProperties names a
        /// site-improvement material that exists, that material supplies the color and the topsoil
        /// flag. For a MiscArea, the first material layer's construction material, if it exists,
        /// overrides the color.
        /// </summary>
        private ISiteImprovementMaterial GetSiteImprovementMaterial(TakeoffSiteImprovement siteImprovement, out int argb, out bool isTopsoilLandscape)
        {
            ISiteImprovementMaterial vceSiteImprovementMaterial = null;
            Color color = System.Drawing.Color.Orange;
            argb = color.ToArgb();
            isTopsoilLandscape = false;
            Project vceCoreProject = VceProject;
            if (vceCoreProject == null)
            {
                return vceSiteImprovementMaterial;
            }
            SiteImprovementMaterialCollection vceSiteImprovementMaterialCollection = TakeoffSettings.ProvideSiteImprovementMaterialCollection(vceCoreProject);
            if ((siteImprovement.MaterialProperties > 0) && vceSiteImprovementMaterialCollection.Contains(siteImprovement.MaterialProperties))
            {
                vceSiteImprovementMaterial = (ISiteImprovementMaterial)vceSiteImprovementMaterialCollection[siteImprovement.MaterialProperties];
                color = ((IMaterial)vceSiteImprovementMaterial).Color;
                argb = color.ToArgb();
                MiscArea track = vceSiteImprovementMaterial as MiscArea;
                TopsoilLandscape track2 = vceSiteImprovementMaterial as TopsoilLandscape;
                isTopsoilLandscape = track2 != null;
                if (((track != null) && (track.MaterialLayers != null)) && (track.MaterialLayers.Length > 0))
                {
                    uint track3 = track.MaterialLayers[0].Material;
                    ConstructionMaterialCollection vceConstructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(vceCoreProject);
                    if ((track3 > 0) && vceConstructionMaterialCollection.Contains(track3))
                    {
                        MaterialBase track4 = vceConstructionMaterialCollection[track3] as MaterialBase;
                        if ((track4 != null))
                        {
                            color = track4.Color;
                            argb = color.ToArgb();
                        }
                    }
                }
            }
            return vceSiteImprovementMaterial;
        }
        /// <summary>
        /// Runs after a valid location is entered; ValidateLocation has already picked a region
        /// with FindRegion. The region is then picked again with SISupport.FindSurroundingRegion
        /// and rejected with err2 when RegionAOI.GetID returns 0.
        /// </summary>
        private void UpdateLocation()
        {
            if ((!ValidateLocation()))
            {
                return;
            }
            if ((VceProject == null))
            {
                return;
            }
            Point3D pointInConstruction = locationEdit.Coordinate;
            if ((regionBuilder == null))
            {
                return;
            }
            Brimeto.Vce.Gem.LayerSurfaceCategory vceLayerSurfaceCategory = GetSelectedCategory();
            selectedRegion = SISupport.FindSurroundingRegion(regionBuilder.Regions(), pointInConstruction);
            if (RegionAOI.GetID(selectedRegion) == 0)
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("SDK_Takeoff_AreaOfInterest2_err2", true));
                selectedRegion = null;
                return;
            }
            string regionText = GetRegionText(selectedRegion);
            string message = "";
            message = string.Format(AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_l_i5", true), regionText);
            messageLabel.Text = message;
            // Setting appendMessages keeps this region description when a later build adds its
            // marker summary.
            appendMessages = true;
        }
        /// <summary>
        /// A failed validation returns inside the wait-cursor block, leaving the location text in
        /// place for correction.
        /// </summary>
        private void Apply()
        {
            ITransactionControl targetProjectTransactionControl;
            using (PostWaitCursor myPostWaitCursor = new PostWaitCursor())
            {
                messageLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                messageLabel.Text = "";
                if (ValidateApply() == false)
                    return;
                this.SaveOptions();
                // suppressEvents is raised during the edit, and the begin and end marks group the
                // new linestring with the command's caption as one command-level transaction.
                suppressEvents = true;
                targetProjectTransactionControl = VceProject.TransactionManager;
                targetProjectTransactionControl.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Command, base.Command.Caption);
                TransactMethodCall vceTransactMethodCall;
                using (vceTransactMethodCall = new Brimeto.Vce.Core.TransactMethodCall((ITransactionCollector)targetProjectTransactionControl))
                {
                    CreateOffsetLinestring();
                    vceTransactMethodCall.Commit();
                }
                targetProjectTransactionControl.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Command);
                suppressEvents = false;
            }

            // The location is cleared with events suppressed, so LocationValueChanged does not
            // check the empty text, and the focus returns for the next pick. selectedRegion is
            // kept.
            suppressEvents = true;
            locationEdit.Text = string.Empty;
            ((Control)(locationEdit)).Focus();
            suppressEvents = false;

        }
        /// <summary>
        /// NaN reports err1 and a negative value reports alert0, each moving focus to the editor;
        /// zero is accepted.
        /// </summary>
        private bool ValidateDistance(DistanceEdit distanceEdit)
        {
            if ((double.IsNaN(distanceEdit.Distance)))
            {
                statusProvider.SetError(distanceEdit, AssemblyContext.GetResourceString("SDK_Takeoff_AreaOfInterest2_err1", true));
                distanceEdit.Focus();
                return false;
            }
            if (distanceEdit.Distance < 0)
            {
                statusProvider.SetError(distanceEdit, AssemblyContext.GetResourceString("SDK_Takeoff_alert0", true));
                distanceEdit.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Alignment traces the outline itself (Side.On, distance 0). Offset uses Side.Left and
        /// escrow uses Side.Right, both with the distance from the editor.
        /// </summary>
        private void CreateOffsetLinestring()
        {
            if ((selectedRegion == null))
            {
                return;
            }
            Brimeto.Vce.Geometry.Side vceSide = Brimeto.Vce.Geometry.Side.On;
            double num = 0;
            if (offsetRadio.Checked || escrowRadio.Checked)
            {
                num = offsetDistanceEdit.Distance;
                vceSide = offsetRadio.Checked ? Brimeto.Vce.Geometry.Side.Left : Brimeto.Vce.Geometry.Side.Right;
            }
            PolySeg vceDstPolyseg;
            selectedRegion.AreaPolyseg().Offset(vceSide, num, out vceDstPolyseg);
            // The linestring is added to the World container; if the new member is not an
            // ILinearViewMember, the method stops before naming or selecting anything.
            ILinearViewMember vceLinearViewMember = VceProject.GetMemberContainer(MandatoryContainers.World).Add(typeof(Linestring)) as ILinearViewMember;
            if ((vceLinearViewMember == null))
            {
                return;
            }
            vceLinearViewMember.Layer = layerSelector.SelectedSerialNumber();
            Linestring vceLinestring = vceLinearViewMember as Linestring;
            vceLinestring.ExtendVertical = true;
            // For example, a prefix of "Pad" gives "Pad " followed by the SDK_Takeoff_layer text.
            vceLinestring.Name = (namePrefix + " " + AssemblyContext.GetResourceString("SDK_Takeoff_layer", true));
            PadPolyseg track = new PadPolyseg(vceDstPolyseg, null);
            vceLinestring.Append(track, true);
            string message = AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_l_i4", true);
            messageLabel.Text = message;
            messageLabel.Refresh();
            // The new linestring is added to the global selection, so it shows as selected after
            // OK.
            ISelectionOfEntities vceSelection = ((ISelectionOfEntities)GlobalSelection.Items(VceProject));
            vceSelection.Add(vceLinestring.SerialNumber);
        }

        /// <summary>
        /// A coordinate with zero dimensions is rejected in two cases: when there is neither a
        /// point ID nor a result coordinate system, and when there is no point serial. Any other
        /// input passes.
        /// </summary>
        private bool IsCoordinateValid(CoordinateEdit edit, Brimeto.Sdk.UI.ValueChangedEventArgs args)
        {
            Point3D coordinate;
            if (edit.PointID.Length == 0 && edit.ResultCoordinateSystem == null)
            {
                coordinate = edit.Coordinate;
                if (coordinate.Dimensions == 0)
                {
                    return false;
                }
            }
            if (edit.PointSerialNumber == 0u)
            {
                coordinate = edit.Coordinate;
                if (coordinate.Dimensions == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Only the location and distance editors are cleared; errors on the category radios stay.
        /// </summary>
        private void ClearErrors()
        {
            statusProvider.SetError(locationEdit, string.Empty);
            statusProvider.SetError(offsetDistanceEdit, string.Empty);
        }
        /// <summary>
        /// Without a selected region, the location text is cleared with events suppressed, so
        /// LocationValueChanged does not report a second error. The distance is checked only for
        /// the offset and escrow options.
        /// </summary>
        private bool ValidateApply()
        {
            ClearErrors();
            if ((selectedRegion == null))
            {
                suppressEvents = true;

                ((CoordinateEdit)locationEdit).Text = string.Empty;
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("PointHeightUI_msg4", true));

                suppressEvents = false;

                return false;
            }
            if (!alignmentRadio.Checked)
            {
                if (ValidateDistance(offsetDistanceEdit) == false)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The checks run in order: a category is chosen, the editor has no status message of its
        /// own, the coordinate is valid, and a region contains the point. The last check also sets
        /// selectedRegion as a side effect.
        /// </summary>
        private bool ValidateLocation()
        {
            ClearErrors();
            if ((!topsoilCategoryRadio.Checked && !organicCategoryRadio.Checked && !escrowCategoryRadio.Checked && !influenceDtmCategoryRadio.Checked))
            {
                statusProvider.SetError((Control)(locationEdit), AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_error2", true));
                return false;
            }

            if ((locationEdit.StatusMessage != string.Empty))
            {
                ((Control)(locationEdit)).Focus();
                return false;
            }
            if ((IsCoordinateValid(locationEdit, null) == false))
            {
                statusProvider.SetError((Control)(locationEdit), AssemblyContext.GetResourceString("IncrementalAOIUI2_error4", true));
                return false;
            }
            Point3D point = locationEdit.Coordinate;
            if (SelectRegionAt(point) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// OK applies but does not close the panel, so several linestrings can be made in one
        /// session.
        /// </summary>
        private void OkClick(object sender, EventArgs e)
        {
            Apply();
        }
        private void CancelClick(object sender, EventArgs e)
        {
            CloseCommand();
        }
        /// <summary>
        /// CheckedChanged fires for the radio that was unchecked as well as the one that was
        /// checked; only the newly checked radio acts. It enables the location editor, drops the
        /// cache, counts the members, and builds regions only when at least one member exists; with
        /// none, the overlays are removed.
        /// </summary>
        private void TopsoilCategoryCheckedChanged(object sender, EventArgs e)
        {
            ClearErrors();
            if (suppressEvents == false)
            {
                if (topsoilCategoryRadio.Checked)
                {
                    if ((locationEdit.Enabled == false))
                    {
                        ((Control)(locationLabel)).Enabled = true;
                        ((Control)(locationEdit)).Enabled = true;
                    }
                    currentCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.Topsoil;
                    if ((resettingCategories == false))
                    {
                        regionBuilder = null;
                        int memberCount = CountSurfaceLayerMembers(currentCategory);
                        if ((memberCount > 0))
                        {
                            RefreshRegions(currentCategory);
                        }
                        else
                        {
                            RemoveAllOverlays();
                        }
                        layerSelector.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as TopsoilCategoryCheckedChanged, for the Organic category.
        /// </summary>
        private void OrganicCategoryCheckedChanged(object sender, EventArgs e)
        {
            ClearErrors();
            if (suppressEvents == false)
            {
                if (organicCategoryRadio.Checked)
                {
                    if ((locationEdit.Enabled == false))
                    {
                        ((Control)(locationLabel)).Enabled = true;
                        ((Control)(locationEdit)).Enabled = true;
                    }
                    currentCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.Organic;
                    if ((resettingCategories == false))
                    {
                        regionBuilder = null;
                        int memberCount = CountSurfaceLayerMembers(currentCategory);
                        if ((memberCount > 0))
                        {
                            RefreshRegions(currentCategory);
                        }
                        else
                        {
                            RemoveAllOverlays();
                        }
                        layerSelector.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Removes all three overlay ids this panel generated, including the spare one.
        /// </summary>
        private void RemoveAllOverlays()
        {
            RemoveOverlay(regionOverlayId);
            RemoveOverlay(markerOverlayId);
            RemoveOverlay(spareOverlayId);
        }
        /// <summary>
        /// Same flow as TopsoilCategoryCheckedChanged, for the Escrow category.
        /// </summary>
        private void EscrowCategoryCheckedChanged(object sender, EventArgs e)
        {
            ClearErrors();
            if (suppressEvents == false)
            {
                if (escrowCategoryRadio.Checked)
                {
                    if ((locationEdit.Enabled == false))
                    {
                        ((Control)(locationLabel)).Enabled = true;
                        ((Control)(locationEdit)).Enabled = true;
                    }
                    currentCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.Escrow;
                    if ((resettingCategories == false))
                    {
                        regionBuilder = null;
                        int memberCount = CountSurfaceLayerMembers(currentCategory);
                        if ((memberCount > 0))
                        {
                            RefreshRegions(currentCategory);
                        }
                        else
                        {
                            RemoveAllOverlays();
                        }
                        layerSelector.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as TopsoilCategoryCheckedChanged, for the InfluenceDtm category.
        /// </summary>
        private void InfluenceDtmCategoryCheckedChanged(object sender, EventArgs e)
        {
            ClearErrors();
            if (suppressEvents == false)
            {
                if (influenceDtmCategoryRadio.Checked)
                {
                    if ((locationEdit.Enabled == false))
                    {
                        ((Control)(locationLabel)).Enabled = true;
                        ((Control)(locationEdit)).Enabled = true;
                    }
                    currentCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.InfluenceDtm;
                    if ((resettingCategories == false))
                    {
                        regionBuilder = null;
                        int memberCount = CountSurfaceLayerMembers(currentCategory);
                        if ((memberCount > 0))
                        {
                            RefreshRegions(currentCategory);
                        }
                        else
                        {
                            RemoveAllOverlays();
                        }
                        layerSelector.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Counts World members that are view members on one of the category's surface layers, with
        /// layer serials matched against the dictionary keys, and that are both IPolyseg and
        /// IInfluenceDTM.
        /// </summary>
        private int CountSurfaceLayerMembers(Brimeto.Vce.Gem.LayerSurfaceCategory category)
        {
            int count = 0;
            Project vceCoreProject = VceProject;
            IMemberManagement vceIMemberManagement = vceCoreProject.GetMemberContainer(MandatoryContainers.World);
            Dictionary<uint, uint> surfaceLayers = Brimeto.Vce.Gem.LayerSurface.GetSurfaceLayers(vceCoreProject, category, true);
            foreach (ISnapIn snapIn in (IEnumerable)vceIMemberManagement)
            {
                if (snapIn is IViewMember)
                {
                    var track = (IViewMember)snapIn;
                    if (surfaceLayers.ContainsKey(track.Layer) &&
                        snapIn is IPolyseg &&
                        snapIn is IInfluenceDTM)
                    {
                        count = (count + 1);
                    }
                }
            }
            string str = "";
            // More than 50 members shows a red warning with the count. Otherwise the label is
            // cleared to normal color. appendMessages is then set so the build that follows adds
            // its summary below the warning.
            if (count > 50)
            {
                str = string.Format(AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_l1", true), count);
                str = str + " " + AssemblyContext.GetResourceString("SDK_Takeoff_AreOfInterest_l2", true);
                messageLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                messageLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            messageLabel.Text = str;
            appendMessages = true;
            messageLabel.Refresh();

            return count;
        }
        /// <summary>
        /// Changes made while suppressEvents is set are ignored. An invalid coordinate shows msg4,
        /// and only changes from locationEdit start a region lookup.
        /// </summary>
        private void LocationValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if ((suppressEvents))
            {
                return;
            }

            if ((IsCoordinateValid(locationEdit, e) == false))
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("PointHeightUI_msg4", true));
                return;
            }
            if ((ReferenceEquals(sender, locationEdit)))
            {
                UpdateLocation();
            }
        }
        private void FocusLocation(object sender, EventArgs e)
        {
            ((Control)locationEdit).Focus();
        }
        /// <summary>
        /// Redraws the cached regions without rebuilding them.
        /// </summary>
        private void RedrawRegions(object sender, EventArgs e)
        {
            DrawRegions();
        }
        /// <summary>
        /// Both groups hide their expansion indicator, so neither can be collapsed.
        /// </summary>
        private void ExplorerBarGroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            if ((e.Group.SettingsResolved.ShowExpansionIndicator == false))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// The distance editor can be edited only for offset and escrow.
        /// </summary>
        private void UpdateDistanceEnabled()
        {
            ((Control)(offsetDistanceEdit)).Enabled = !alignmentRadio.Checked;
        }
        /// <summary>
        /// The three lock-option handlers fire on both check and uncheck and give the same result,
        /// so any one change refreshes the editor's state.
        /// </summary>
        private void AlignmentCheckedChanged(object sender, EventArgs e)
        {
            UpdateDistanceEnabled();
        }
        private void EscrowCheckedChanged(object sender, EventArgs e)
        {
            UpdateDistanceEnabled();
        }
        private void OffsetCheckedChanged(object sender, EventArgs e)
        {
            UpdateDistanceEnabled();
        }
    }
}
