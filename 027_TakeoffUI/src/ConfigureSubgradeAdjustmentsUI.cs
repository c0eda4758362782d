/*
 * Lets the user pick a point in the plan view, finds the site-improvement region around it whose
 * material is a nonspecific subgrade, and writes the thickness typed in the panel to that site
 * improvement's depth adjustment inside a project transaction. Regions come from a builder that
 * runs on a background thread behind a timed progress bar. The result is cached in regionBuilder
 * and drawn as two plan-view overlays, region outlines and tinted material polygons, each under a
 * GUID created once per panel. The cache is dropped and rebuilt after other commands finish, or on
 * regaining the top-command slot after model entities changed. A location change selects a region
 * (LocationEdit_ValueChanged then SelectSiteImprovement), and Ok or auto-apply runs ValidateInput
 * then Apply, with the applying flag guarding the handlers that react while Apply is running.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.Reports;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;
using Node = Brimeto.Vce.Geometry.PolySeg.Node.Node;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using Region = Brimeto.Vce.Geometry.Region.Region;

namespace Takeoff.UI
{
    /// <summary>
    /// Command panel whose state lives in fields shared by the event handlers: the cached regions,
    /// the selected site improvement, the overlay bags and three flags that coordinate rebuilds
    /// with command and model events.
    /// </summary>
    public class ConfigureSubgradeAdjustmentsUI : CommandUI
    {
        /// <summary>
        /// Null whenever no project is open, so every caller that goes on to use the project checks
        /// it first or relies on a caller having checked it.
        /// </summary>
        private Project CurrentProject => (BrimetoOffice.TheOffice.CurrentProject == null) ? null : BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

        private StatusProvider statusProvider;
        private IContainer components;
        private UltraExplorerBar explorerBar;
        private UltraExplorerBarContainerControl selectionContainer;
        private Label selectAddressesLabel;
        private CoordinateEdit locationEdit;
        private Label unitsLabel;
        private Label resultingSubgradesLabel;
        private Label statusLabel;
        private UltraExplorerBarContainerControl thicknessContainer;
        private DistanceEdit thicknessEdit;
        private Label thicknessLabel;
        /// <summary>
        /// Fixed for the panel's lifetime, so each redraw can remove the previous outline overlay
        /// by id before adding a new one; materialOverlayId works the same way for the filled
        /// polygons.
        /// </summary>
        private Guid regionOverlayId;
        private Guid materialOverlayId;
        /// <summary>
        /// Recreated by ShowRegionOverlay on every redraw; HighlightRegion adds its thicker outline
        /// to whichever bag is current.
        /// </summary>
        private OverlayBag regionOverlay;
        private OverlayBag materialOverlay;
        /// <summary>
        /// Cached region tree for the subgrade category; null means it must be rebuilt on next use,
        /// which is how model and command changes invalidate it.
        /// </summary>
        private RegionBuilder regionBuilder;
        /// <summary>
        /// Set only by SelectSiteImprovement after the picked region's material proved to be a
        /// NonspecificSubgrade; cleared by ResetSelection and on every failed pick.
        /// </summary>
        private TakeoffSiteImprovement selectedSiteImprovement;
        private LayerSurfaceCategory surfaceCategory;
        private ButtonTool selectTool;
        private ButtonTool cancelTool;
        private TextBox detailsTextBox;
        private ButtonTool editorTool;
        /// <summary>
        /// Guards against subscribing OnAfterCommand twice, which would run a full rebuild twice
        /// per finished command.
        /// </summary>
        private bool afterCommandHooked;
        /// <summary>
        /// True while Apply runs, so OnAfterCommand skips its own rebuild and
        /// LocationEdit_ValueChanged ignores the clear that Apply performs.
        /// </summary>
        private bool applying;
        /// <summary>
        /// Set by any entity add, delete or edit; read when the panel becomes the top command again
        /// to decide whether the cached regions are stale.
        /// </summary>
        private bool modelChanged;
        /// <summary>
        /// Hand-off fields between BuildRegionsWithProgress and the worker thread: the UI thread
        /// sets buildCategory and clears the outputs, the worker fills builtRegions and
        /// siteImprovementLocations, and the UI thread reads them after the thread ends.
        /// </summary>
        private RegionBuilder builtRegions;
        private LayerSurfaceCategory buildCategory;
        private List<SiteImprovementLocation> siteImprovementLocations;

        /// <summary>
        /// Builds the layout, creates the three toolbar tools with captions and images borrowed
        /// from existing commands, and subscribes to model and command-host events; every
        /// subscription made here is undone in Dispose.
        /// </summary>
        public ConfigureSubgradeAdjustmentsUI(Brimeto.Vce.UI.Interfaces.ICommand cmd)
            : base(cmd)
        {
            regionOverlayId = Guid.NewGuid();
            materialOverlayId = Guid.NewGuid();
            surfaceCategory = LayerSurfaceCategory.Subgrade;
            InitializeComponent();
            IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
            // Tool keys are prefixed with this command's key so they stay distinct from other
            // commands' tools; ToolClick identifies the clicked tool by comparing these keys.
            selectTool = new ButtonTool(((IBaseCommand)base.Command).Key + "&Select Address(es)...");
            Brimeto.Vce.UI.Interfaces.ICommand command = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["Address Manager..."];
            selectTool.SharedProps.Caption = command.CleanCaption();
            selectTool.SharedProps.AppearancesSmall.Appearance.Image = command.ImageSmall.ToBitmap(false);
            editorTool = new ButtonTool(((IBaseCommand)base.Command).Key + "&Address(es) Editor...");
            Brimeto.Vce.UI.Interfaces.ICommand command2 = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["AddressOptions"];
            editorTool.SharedProps.Caption = command2.CleanCaption();
            editorTool.SharedProps.AppearancesSmall.Appearance.Image = command2.ImageSmall.ToBitmap(false);
            cancelTool = new ButtonTool(((IBaseCommand)base.Command).Key + "&Cancel");
            Brimeto.Vce.UI.Interfaces.ICommand command3 = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["Global_Close"];
            cancelTool.SharedProps.AppearancesSmall.Appearance.Image = command3.ImageSmall.ToBitmap(false);
            cancelTool.SharedProps.Caption = command3.CleanCaption();
            // Five slots are filled in, the last two left null.
            base.Command.InternalTools = new ToolBase[5] { selectTool, editorTool, cancelTool, null, null };
            // Model events only raise modelChanged; the rebuild itself is deferred to
            // OnTopCommandChanged so edits made by other commands don't rebuild regions in the
            // background.
            global::Brimeto.Vce.Core.ModelEvents.EntityAdded += OnEntityAdded;
            global::Brimeto.Vce.Core.ModelEvents.EntityDeleted += OnEntityDeleted;
            global::Brimeto.Vce.Core.ModelEvents.EntityEdited += OnEntityEdited;
            locationEdit.MouseMoveInViewEvent += MouseMoveInView;
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += OnTopCommandChanged;
        }

        /// <summary>
        /// Tears down in roughly reverse order of setup: event handlers first so no rebuild can
        /// start mid-dispose, then the after-command hook, the view mouse hook and both overlays,
        /// so nothing stays drawn in the plan view after the panel is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= OnTopCommandChanged;
                global::Brimeto.Vce.Core.ModelEvents.EntityAdded -= OnEntityAdded;
                global::Brimeto.Vce.Core.ModelEvents.EntityDeleted -= OnEntityDeleted;
                global::Brimeto.Vce.Core.ModelEvents.EntityEdited -= OnEntityEdited;
                UnhookAfterCommand();
                locationEdit.MouseMoveInViewEvent -= MouseMoveInView;
                RemoveOverlays();
                if (components != null)
                {
                    components.Dispose();
                }
                ResetState();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout: a two-group explorer bar, the first group holding the location
        /// entry, status and details controls and the second the thickness entry, plus the
        /// Ok/Cancel wiring and the thickness minimum of zero that ValidateInput also checks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConfigureSubgradeAdjustmentsUI));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            UltraExplorerBarGroup ultraExplorerBarGroup = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            selectionContainer = new UltraExplorerBarContainerControl();
            selectAddressesLabel = new Label();
            unitsLabel = new Label();
            locationEdit = new CoordinateEdit();
            statusProvider = new StatusProvider(components);
            statusLabel = new Label();
            resultingSubgradesLabel = new Label();
            detailsTextBox = new TextBox();
            thicknessContainer = new UltraExplorerBarContainerControl();
            thicknessLabel = new Label();
            thicknessEdit = new DistanceEdit();
            explorerBar = new UltraExplorerBar();
            ButtonPanel.SuspendLayout();
            ((ISupportInitialize)explorerBar).BeginInit();
            SuspendLayout();
            componentResourceManager.ApplyResources(ButtonPanel, "ButtonPanel");
            componentResourceManager.ApplyResources(Cancel, "Cancel");
            Cancel.Click += Cancel_Click;
            componentResourceManager.ApplyResources(Ok, "Ok");
            Ok.Click += Ok_Click;
            componentResourceManager.ApplyResources(selectionContainer, "ultraExplorerBarContainerControl1");
            selectionContainer.Name = "ultraExplorerBarContainerControl1";
            componentResourceManager.ApplyResources(selectAddressesLabel, "SelectAddresses");
            selectAddressesLabel.BackColor = Color.Transparent;
            selectAddressesLabel.Name = "SelectAddresses";
            componentResourceManager.ApplyResources(unitsLabel, "lblUnits");
            unitsLabel.BackColor = Color.Transparent;
            unitsLabel.Name = "lblUnits";
            componentResourceManager.ApplyResources(locationEdit, "AddressSelection");
            locationEdit.AngleCursorStyle = AngleStyle.TopLeft;
            locationEdit.AutoTabInGrid = false;
            locationEdit.BackColor = Color.Transparent;
            locationEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            locationEdit.DisplayPointID = false;
            locationEdit.FormatProperty.SingleRevolutionMode = System.Convert.ToInt32(true);
            locationEdit.Name = "AddressSelection";
            locationEdit.RubberBoxCursorAngle = 0.0;
            locationEdit.StatusProvider = statusProvider;
            locationEdit.TabsNeeded = 0;
            locationEdit.ValueChanged += LocationEdit_ValueChanged;
            componentResourceManager.ApplyResources(statusLabel, "StatusLbl");
            statusLabel.BackColor = Color.Transparent;
            statusLabel.ForeColor = SystemColors.ControlText;
            statusLabel.Name = "StatusLbl";
            componentResourceManager.ApplyResources(resultingSubgradesLabel, "lblResultingSubgradesToModify");
            resultingSubgradesLabel.BackColor = Color.Transparent;
            resultingSubgradesLabel.Name = "lblResultingSubgradesToModify";
            componentResourceManager.ApplyResources(detailsTextBox, "txtThicknessUnits");
            detailsTextBox.BackColor = SystemColors.Control;
            detailsTextBox.Name = "txtThicknessUnits";
            thicknessContainer.Controls.Add(thicknessLabel);
            thicknessContainer.Controls.Add(thicknessEdit);
            componentResourceManager.ApplyResources(thicknessContainer, "ultraExplorerBarContainerControl2");
            thicknessContainer.Name = "ultraExplorerBarContainerControl2";
            componentResourceManager.ApplyResources(thicknessLabel, "lblLandscapeAdjust");
            thicknessLabel.BackColor = Color.Transparent;
            thicknessLabel.Name = "lblLandscapeAdjust";
            componentResourceManager.ApplyResources(thicknessEdit, "ThicknessDistanceEdit");
            thicknessEdit.AutoTab = true;
            thicknessEdit.AutoTabExtVisible = true;
            thicknessEdit.AutoTabInGrid = false;
            thicknessEdit.BackColor = Color.Transparent;
            thicknessEdit.CursorStyle = CursorStyle.None;
            thicknessEdit.DistanceMin = 0.0;
            thicknessEdit.Name = "ThicknessDistanceEdit";
            thicknessEdit.ShowCircleCursor = false;
            thicknessEdit.StatusProvider = statusProvider;
            thicknessEdit.TabsNeeded = 0;
            explorerBar.AcceptsFocus = DefaultableBoolean.False;
            explorerBar.AnimationEnabled = false;
            appearance.Cursor = Cursors.Default;
            explorerBar.Appearance = appearance;
            explorerBar.BorderStyle = UIElementBorderStyle.None;
            explorerBar.Controls.Add(selectionContainer);
            explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 5;
            explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 5;
            explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 5;
            explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 5;
            explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            explorerBar.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.True;
            explorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
            explorerBar.GroupSpacing = 6;
            explorerBar.Margins.Bottom = 6;
            explorerBar.Margins.Left = 6;
            explorerBar.Margins.Right = 6;
            explorerBar.Margins.Top = 6;
            explorerBar.Name = "ultraExplorerBar1";
            explorerBar.SettingsKey = "ConfigureSubgradeAdjustmentsUI.ultraExplorerBar1";
            explorerBar.ShowDefaultContextMenu = false;
            explorerBar.Controls.Add(thicknessContainer);
            componentResourceManager.ApplyResources(explorerBar, "ultraExplorerBar1");
            ultraExplorerBarGroup.Container = selectionContainer;
            ultraExplorerBarGroup.Settings.ContainerHeight = 50;
            ultraExplorerBarGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            componentResourceManager.ApplyResources(ultraExplorerBarGroup, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup2.Container = thicknessContainer;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 27;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            ultraExplorerBarGroup2.Settings.Style = GroupStyle.ControlContainer;
            componentResourceManager.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            explorerBar.Groups.AddRange(new UltraExplorerBarGroup[2] { ultraExplorerBarGroup, ultraExplorerBarGroup2 });
            explorerBar.TabStop = false;
            explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
            explorerBar.GroupCollapsing += ExplorerBar_GroupCollapsing;
            AcceptButton = Ok;
            componentResourceManager.ApplyResources(this, "$this");
            CancelButton = Cancel;
            Controls.Add(explorerBar);
            Name = "ConfigureSubgradeAdjustmentsUI";
            Controls.SetChildIndex(explorerBar, 0);
            Controls.SetChildIndex(ButtonPanel, 0);
            ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)explorerBar).EndInit();
            selectionContainer.Controls.Add(selectAddressesLabel);
            selectionContainer.Controls.Add(unitsLabel);
            selectionContainer.Controls.Add(locationEdit);
            selectionContainer.Controls.Add(statusLabel);
            selectionContainer.Controls.Add(resultingSubgradesLabel);
            selectionContainer.Controls.Add(detailsTextBox);
            ResumeLayout(false);
        }

        /// <summary>
        /// Runs whenever the command host's top command changes; on gaining the top slot it hooks
        /// command completion and redraws, and on losing it, it unhooks, removes both overlays and
        /// resets modelChanged.
        /// </summary>
        private void OnTopCommandChanged()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(base.Command))
            {
                HookAfterCommand();
                // If entities changed while another command was on top, the cached regions no
                // longer match the model, so dropping the cache forces RefreshRegions to rebuild
                // from scratch instead of updating the old tree.
                if (modelChanged)
                {
                    regionBuilder = null;
                }
                RefreshRegions(surfaceCategory);
            }
            else
            {
                // Overlays are removed here so region outlines don't linger over another command's
                // view; modelChanged is reset because the cache is already being judged on the
                // next return.
                UnhookAfterCommand();
                RemoveOverlays();
                modelChanged = false;
            }
        }

        /// <summary>
        /// Idempotent; paired with UnhookAfterCommand so the subscription exists only while this
        /// command is on top.
        /// </summary>
        private void HookAfterCommand()
        {
            if (!afterCommandHooked)
            {
                BrimetoOffice.TheOffice.CommandProcessor.AfterCommand += OnAfterCommand;
                afterCommandHooked = true;
            }
        }

        private void UnhookAfterCommand()
        {
            if (afterCommandHooked)
            {
                BrimetoOffice.TheOffice.CommandProcessor.AfterCommand -= OnAfterCommand;
                afterCommandHooked = false;
            }
        }

        /// <summary>
        /// Invoked after any command finishes while this panel is on top; a finished command may
        /// have changed geometry, so the cache is discarded and rebuilt.
        /// </summary>
        private void OnAfterCommand(IUiCommand command)
        {
            // This panel's own command, and the no-project case, are ignored; the own-command case
            // avoids a rebuild loop from its own execution.
            if ((object)command == base.Command || CurrentProject == null)
            {
                return;
            }
            if (!applying)
            {
                regionBuilder = null;
                RefreshRegions(surfaceCategory);
            }
            // applying is cleared unconditionally here, so a rebuild skipped during Apply is
            // skipped only once.
            applying = false;
        }

        /// <summary>
        /// The three entity handlers only mark the model as changed; see OnTopCommandChanged for
        /// where the flag is consumed.
        /// </summary>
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
        /// Dispatches the three toolbar tools by key; the command names executed here are separate
        /// strings from the names used in the constructor to look up captions and images.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs e)
        {
            if (e.Tool.Key == selectTool.Key)
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Select Address(es)...");
            }
            else if (e.Tool.Key == editorTool.Key)
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Address(es) Editor...");
            }
            else if (e.Tool.Key == cancelTool.Key)
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Cancel");
            }
        }

        /// <summary>
        /// The label becomes the resource text, then the unit text returned by ThicknessUtilities,
        /// then a colon, with no separators added between them.
        /// </summary>
        private void UpdateThicknessLabel()
        {
            string units = ThicknessUtilities.SetThicknessUnits(CurrentProject, thicknessEdit);
            string text = AssemblyContext.GetResourceString("SubgradeReplacementThicknessLabelText", true);
            text = string.Concat(text, units, ":");
            thicknessLabel.Text = text;
        }

        private void ResetState()
        {
        }

        /// <summary>
        /// Returns the same category the constructor stores in surfaceCategory, so ValidateLocation
        /// builds regions for the same category the overlays show.
        /// </summary>
        private LayerSurfaceCategory GetSurfaceCategory()
        {
            return LayerSurfaceCategory.Subgrade;
        }

        /// <summary>
        /// Clears any previous location error before building, so an error left from an earlier
        /// attempt doesn't survive a successful rebuild; the wait cursor covers the whole build.
        /// </summary>
        private void RefreshRegions(LayerSurfaceCategory category)
        {
            using (new PostWaitCursor())
            {
                ClearError();
                BuildAndShowRegions(category);
            }
        }

        private void RemoveOverlay(Guid overlayId)
        {
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayId);
        }

        /// <summary>
        /// Three paths: no cache builds regions with progress; a non-empty cache is updated in
        /// place by LayerSurface and redrawn; an empty cache is left as it is. Example: after Apply
        /// the cache is non-null, so only the update path runs. If the result is still null, a
        /// cancelled build just clears errors, while a failed build removes overlays and reports
        /// the graphics error.
        /// </summary>
        private void BuildAndShowRegions(LayerSurfaceCategory category)
        {
            Project project = CurrentProject;
            if (project == null)
            {
                return;
            }
            bool cancelled = false;
            if (regionBuilder == null)
            {
                regionBuilder = BuildRegions(category, out cancelled);
                // The material overlay is drawn right after a build or update; the outline overlay
                // is drawn at the end, only once the cache is known to be non-null.
                ShowMaterialOverlay();
            }
            else if (regionBuilder.Regions().Count > 0)
            {
                LayerSurface.UpdateSiteImprovementRegions(project, regionBuilder, category);
                ShowMaterialOverlay();
            }
            if (regionBuilder == null)
            {
                if (cancelled)
                {
                    ClearError();
                    return;
                }
                RemoveOverlays();
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("Takeoff_OpeningGraphicsDataErrorText", true));
                return;
            }
            ShowRegionOverlay();
        }

        /// <summary>
        /// Redraws the filled polygons for every region whose site improvement qualifies; the old
        /// bag is removed first so repeated refreshes don't stack duplicate geometry.
        /// </summary>
        private void ShowMaterialOverlay()
        {
            RemoveOverlay(materialOverlayId);
            Project project = CurrentProject;
            if (regionBuilder == null || project == null)
            {
                return;
            }
            materialOverlay = new OverlayBag(materialOverlayId);
            // Passed into AddMaterialPolygons, where it is turned into the alpha byte; see the
            // trace there.
            byte transparency = 27;
            IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject(project);
            AddMaterialPolygons(regionBuilder.Regions(), transparency, settings);
            Brimeto.Vce.UI.Interfaces.IViewManager appViewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
            Guid[] array = new Guid[1];
            // Only the plan view receives the overlay.
            array[0] = DisplayWindow.HoopsPlanViewGUID;
            appViewManager.AddOverlayGeometry(array, materialOverlay);
        }

        /// <summary>
        /// Collects concordance members that are TakeoffSiteImprovement objects of the given
        /// category; other member types and other categories are skipped.
        /// </summary>
        private List<TakeoffSiteImprovement> GetSiteImprovements(LayerSurfaceCategory category)
        {
            List<TakeoffSiteImprovement> list = new List<TakeoffSiteImprovement>();
            foreach (object member in CurrentProject.GetMemberContainer(MandatoryContainers.Concordance))
            {
                TakeoffSiteImprovement takeoffSiteImprovement = member as TakeoffSiteImprovement;
                if (takeoffSiteImprovement != null && category == takeoffSiteImprovement.SurfaceLayerCategory)
                {
                    list.Add(takeoffSiteImprovement);
                }
            }
            return list;
        }

        /// <summary>
        /// Checks the point before applying: it must have a region cache (built here on demand),
        /// lie inside some region, and that region must carry a nonzero concordance id. Each
        /// failure sets its own error on the location edit and returns false.
        /// </summary>
        private bool ValidateLocation(Point3D point)
        {
            LayerSurfaceCategory category = GetSurfaceCategory();
            if (regionBuilder == null)
            {
                bool cancelled;
                regionBuilder = BuildRegions(category, out cancelled);
            }
            if (regionBuilder == null)
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("Takeoff_OpeningGraphicsDataErrorText", true));
                return false;
            }
            Region region = SISupport.FindSurroundingRegion(regionBuilder.Regions(), point);
            if (region == null)
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("Takeoff_OpeningGraphicsDataErrorText", true));
                return false;
            }
            // An id of zero is reported with the no-concordance-record message rather than the
            // graphics error used for the two earlier failures.
            if (RegionAOI.GetID(region) == 0)
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("AP_NoConcordanceRecordFoundText", true));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the details box as the cursor moves; every check that fails clears the text, so
        /// the box is empty whenever the cursor isn't over a qualifying region in a suitable view.
        /// </summary>
        protected void MouseMoveInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (regionBuilder == null)
            {
                detailsTextBox.Text = string.Empty;
                return;
            }
            Brimeto.Vce.UI.Controls.ViewBase viewBase = sendingView as Brimeto.Vce.UI.Controls.ViewBase;
            if (viewBase == null)
            {
                detailsTextBox.Text = string.Empty;
                return;
            }
            ISpacialContainer spacialContainer = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
            if (spacialContainer == null)
            {
                detailsTextBox.Text = string.Empty;
                return;
            }
            // Details are shown only when the view container's coordinate-system serial equals 2;
            // any other serial clears the box.
            if ((int)spacialContainer.CoordinateSystemDefinition.ContainerSerial != 2)
            {
                detailsTextBox.Text = string.Empty;
                return;
            }
            // Mouse coordinates are in page space and must be converted to project space before
            // the region hit test.
            Point3D point3D = viewBase.ConvertPageToProject(new Point3D(e.X, e.Y));
            Region region = SISupport.FindSurroundingRegion(regionBuilder.Regions(), point3D);
            if (region == null)
            {
                detailsTextBox.Text = string.Empty;
                return;
            }
            uint id = RegionAOI.GetID(region);
            if (id == 0)
            {
                detailsTextBox.Text = string.Empty;
                return;
            }
            ISnapIn snapIn = CurrentProject.Concordance.Lookup(id);
            ShowSiteImprovementDetails(snapIn);
        }

        /// <summary>
        /// A null snap-in returns early and leaves the previous text unchanged. A site improvement
        /// whose material isn't a NonspecificSubgrade sets the text to empty. Otherwise the text is
        /// the material name, then "(name) " if the site improvement has a name, then the formatted
        /// site-improvement details.
        /// </summary>
        private void ShowSiteImprovementDetails(ISnapIn snapIn)
        {
            string text = string.Empty;
            if (snapIn == null)
            {
                return;
            }
            TakeoffSiteImprovement takeoffSiteImprovement = snapIn as TakeoffSiteImprovement;
            if (takeoffSiteImprovement != null)
            {
                int color;
                ISiteImprovementMaterial material = GetMaterial(takeoffSiteImprovement, out color);
                if (material is NonspecificSubgrade)
                {
                    text = ((IMaterial)material).Name;
                    if (takeoffSiteImprovement.Name.Length > 0)
                    {
                        text = text + "(" + takeoffSiteImprovement.Name + ") ";
                    }
                    text += SISupport.FormatSiteImprovement(CurrentProject, takeoffSiteImprovement);
                }
            }
            detailsTextBox.Text = text;
        }

        /// <summary>
        /// Returns the concordance id stored as the second of exactly two user attributes on the
        /// flattened polyseg, or 0 when the region doesn't qualify. It also picks the fill color: a
        /// fixed default, or DarkSlateGray when a subgrade site improvement already has a positive
        /// depth adjustment.
        /// </summary>
        private uint GetRegionSiteImprovementId(PolySeg polySeg, out int color)
        {
            color = Color.FromArgb(165, 76, 215).ToArgb();
            Project project = CurrentProject;
            // Polysegs without exactly two user-defined attributes carry no usable id and are
            // skipped by returning 0.
            if (project == null || polySeg.UserDefinedAttributes == null || polySeg.UserDefinedAttributes.Count != 2)
            {
                return 0u;
            }
            uint id = (uint)polySeg.UserDefinedAttributes[1];
            ISnapIn snapIn = project.Concordance.Lookup(id);
            TakeoffSiteImprovement takeoffSiteImprovement = snapIn as TakeoffSiteImprovement;
            if (takeoffSiteImprovement != null)
            {
                int materialColor;
                // A site improvement qualifies only when its material is a NonspecificSubgrade;
                // the material's own color is read into materialColor but not used for the fill.
                if (!(GetMaterial(takeoffSiteImprovement, out materialColor) is NonspecificSubgrade))
                {
                    id = 0u;
                }
                else if (takeoffSiteImprovement.DepthAdjustment > 0.0)
                {
                    color = Color.DarkSlateGray.ToArgb();
                }
            }
            else if (!(snapIn is NonspecificSubgrade))
            {
                id = 0u;
            }
            return id;
        }

        /// <summary>
        /// Thread entry point; it takes no parameters, so it reads its inputs from CurrentProject
        /// and buildCategory and writes its results into builtRegions and siteImprovementLocations.
        /// </summary>
        private void BuildRegionsWorker()
        {
            builtRegions = LayerSurface.BuildSiteImprovementRegions(CurrentProject, buildCategory, true, ref siteImprovementLocations);
        }

        /// <summary>
        /// Starts the builder thread, then polls it on the UI thread every 50 ms, advancing a
        /// simulated progress value and checking for cancellation. The return is whatever the
        /// worker stored, or null on cancel. The project parameter isn't passed on; the worker
        /// reads CurrentProject itself.
        /// </summary>
        private RegionBuilder BuildRegionsWithProgress(Project project, LayerSurfaceCategory category, out bool cancelled)
        {
            cancelled = false;
            CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("Takeoff_BuildingSiteImprovementListTitleText", true);
            CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("Takeoff_BuildingSiteImprovementListText", true);
            CYRAREX_ProgressBar.Cancelled = false;
            buildCategory = category;
            builtRegions = null;
            // Outputs are cleared before the thread starts, so a null result after the wait means
            // the build failed or was cancelled, never a stale earlier result.
            siteImprovementLocations = null;
            Thread thread = new Thread(BuildRegionsWorker);
            thread.Start();
            // Waits for the thread to report alive, sleeping 5 ms per try; the post-decrement
            // compare breaks once the old count reaches -1, so at most 32 tries (about 160 ms)
            // before polling starts anyway.
            int retries = 30;
            while (!thread.IsAlive)
            {
                Thread.Sleep(5);
                if (retries-- < 0)
                {
                    break;
                }
            }
            double progress = 0.0;
            Thread.Sleep(10);
            while (thread.IsAlive)
            {
                Thread.Sleep(50);
                // On cancel the worker is aborted and joined, so it can't write builtRegions after
                // these fields are reset to null; cancelled lets callers tell this case apart from
                // a failed build.
                if (CYRAREX_ProgressBar.Cancelled)
                {
                    thread.Abort();
                    thread.Join();
                    builtRegions = null;
                    siteImprovementLocations = null;
                    cancelled = true;
                    statusLabel.Text = "";
                    statusLabel.Refresh();
                    break;
                }
                // Progress slows as it climbs: +5 up to 35, +2 up to 61, +1 up to 81, then +0.5
                // until it passes 95 and stops. Trace: 0→35 in 7 ticks, →61 in 13, →81 in 20,
                // →95.5 in 29, so about 3.5 s at 50 ms per tick before it holds at 95.
                CYRAREX_ProgressBar.SetProgress((int)progress);
                if (!(progress > 95.0))
                {
                    if (progress > 80.0)
                    {
                        progress += 0.5;
                    }
                    else if (progress > 60.0)
                    {
                        progress += 1.0;
                    }
                    else if (progress > 30.0)
                    {
                        progress += 2.0;
                    }
                    else
                    {
                        progress += 5.0;
                    }
                }
            }
            // Read after the loop ends, whether the thread finished normally or was cancelled
            // (then null).
            RegionBuilder result = builtRegions;
            CYRAREX_ProgressBar.Title = string.Empty;
            return result;
        }

        /// <summary>
        /// Reads the current project and delegates to BuildRegionsWithProgress, returning its
        /// builder or null.
        /// </summary>
        private RegionBuilder BuildRegions(LayerSurfaceCategory category, out bool cancelled)
        {
            Project project = CurrentProject;
            RegionBuilder builder = BuildRegionsWithProgress(project, category, out cancelled);
            if (builder == null)
            {
                return null;
            }
            return builder;
        }

        /// <summary>
        /// Walks the region tree depth-first, adding a filled polygon for each region whose
        /// flattened polyseg yields a nonzero site-improvement id, with its fill color chosen by
        /// GetRegionSiteImprovementId. Child regions are visited even when the parent was skipped
        /// or failed to flatten.
        /// </summary>
        private void AddMaterialPolygons(ReadOnlyCollection<Region> regions, byte transparency, IModel3DCompSettings settings)
        {
            if (regions == null || regions.Count <= 0)
            {
                return;
            }
            int segments = 27;
            foreach (Region item in regions)
            {
                // The common-edge flag is cleared before flattening each region.
                item.ClearCommonEdgeFlag();
                PolySeg flattened = RegionFlattener.Flatten(item);
                if (flattened != null)
                {
                    int color;
                    if (GetRegionSiteImprovementId(flattened, out color) != 0)
                    {
                        // Curved segments are linearized using the project's proximity tolerances
                        // and maximum segment length, so the overlay receives only straight-edged
                        // point lists.
                        PolySeg polySeg = flattened.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, segments, null, false, 0);
                        List<Point3D> list = new List<Point3D>();
                        for (Node node = polySeg.FirstNode; node != null; node = node.Next)
                        {
                            list.Add(node.Point);
                        }
                        // With transparency 27: |3 - 27| = 24, 24 / 3 = 8, 8 × 17 = 136, capped to
                        // 30, so every polygon here gets alpha 30.
                        int alpha = (int)(Math.Abs(3.0 - transparency) / 3.0 * 17.0);
                        if (alpha > 30)
                        {
                            alpha = 30;
                        }
                        materialOverlay.AddPolygon(FillStyle.Off, color, color, list.ToArray(), list.Count, Convert.ToByte(alpha));
                    }
                }
                AddMaterialPolygons(item.ChildRegions(), transparency, settings);
            }
        }

        /// <summary>
        /// Resolves the site improvement's material from the project's site-improvement material
        /// collection, returning null when there is no site improvement, no project, or the id is 0
        /// or absent. The color defaults to orange and is overridden by the material's color and
        /// then, for a MiscArea, by the color of its first layer's construction material when one
        /// exists.
        /// </summary>
        private ISiteImprovementMaterial GetMaterial(TakeoffSiteImprovement siteImprovement, out int color)
        {
            color = Color.Orange.ToArgb();
            if (siteImprovement == null)
            {
                return null;
            }
            ISiteImprovementMaterial result = null;
            Project project = CurrentProject;
            if (project == null)
            {
                return result;
            }
            SiteImprovementMaterialCollection materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(project);
            if (siteImprovement.MaterialProperties > 0 && materials.Contains(siteImprovement.MaterialProperties))
            {
                result = (ISiteImprovementMaterial)materials[siteImprovement.MaterialProperties];
                color = ((IMaterial)result).Color.ToArgb();
                MiscArea miscArea = result as MiscArea;
                // Only the first material layer is consulted; a layer material id of 0 or one
                // missing from the construction collection leaves the material's own color.
                if (miscArea != null && miscArea.MaterialLayers != null && miscArea.MaterialLayers.Length != 0)
                {
                    uint material = miscArea.MaterialLayers[0].Material;
                    if (material > 0)
                    {
                        ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(project);
                        if (constructionMaterialCollection.Contains(material))
                        {
                            MaterialBase materialBase = constructionMaterialCollection[material] as MaterialBase;
                            if (materialBase != null)
                            {
                                color = materialBase.Color.ToArgb();
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the entered thickness to the selected site improvement as a specific-value depth
        /// adjustment and reports the material name in the status label; does nothing when nothing
        /// is selected. Apply calls it inside a transaction so the change can be undone as one
        /// command.
        /// </summary>
        private void ApplyDepthAdjustment()
        {
            if (selectedSiteImprovement != null)
            {
                selectedSiteImprovement.DepthAdjustmentMethod = TopsoilLandscapeDepthAdjustmentMethod.UseSpecificValue;
                selectedSiteImprovement.DepthAdjustment = thicknessEdit.Distance;
                string resourceString = AssemblyContext.GetResourceString("UI_Takeoff_SiteImpovements_ConfigureSubgradeAdjustments_SubgradeActionText", true);
                int color;
                string materialName = ((IMaterial)GetMaterial(selectedSiteImprovement, out color)).Name;
                string text = string.Format(resourceString, materialName);
                statusLabel.Text = text;
            }
        }

        /// <summary>
        /// Sequence: clear status, validate, open a command-granularity transaction, write the
        /// depth, commit, close the transaction, then refresh the details, selection and overlays
        /// and reset the location entry for the next pick.
        /// </summary>
        private void Apply()
        {
            using (new PostWaitCursor())
            {
                ITransactionControl transactionControl = null;
                statusLabel.ForeColor = SystemColors.ControlText;
                statusLabel.Text = "";
                statusLabel.Refresh();
                if (!ValidateInput())
                {
                    return;
                }
                ResetState();
                transactionControl = CurrentProject.TransactionManager;
                // Raised before the model change so OnAfterCommand and LocationEdit_ValueChanged
                // skip their usual work while Apply is in progress; RefreshRegions below redraws
                // explicitly.
                applying = true;
                transactionControl.AddBeginMark(CommandGranularity.Command, base.Command.Caption);
                using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionControl))
                {
                    ApplyDepthAdjustment();
                    transactMethodCall.Commit();
                }
                transactionControl.AddEndMark(CommandGranularity.Command);
                // Shows the new depth in the details box before the selection is cleared below.
                ShowSiteImprovementDetails(selectedSiteImprovement);
                // The status text is kept so the message written by ApplyDepthAdjustment stays
                // visible.
                ResetSelection(false, true);
                RemoveOverlay(regionOverlayId);
                // The cache is still non-null here, so this takes the in-place update path of
                // BuildAndShowRegions rather than a full rebuild.
                RefreshRegions(surfaceCategory);
                locationEdit.Clear();
                locationEdit.Focus();
                applying = false;
            }
        }

        /// <summary>
        /// A coordinate is invalid when it has no dimensions and either no point id and no result
        /// coordinate system, or no point serial number; a named or serial-numbered point passes
        /// even when its coordinate has no dimensions.
        /// </summary>
        private bool HasValidCoordinate(CoordinateEdit edit, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (edit.PointID.Length == 0 && edit.ResultCoordinateSystem == null)
            {
                Point3D coordinate = edit.Coordinate;
                if (coordinate.Dimensions == 0)
                {
                    return false;
                }
            }
            if (edit.PointSerialNumber == 0 && edit.Coordinate.Dimensions == 0)
            {
                return false;
            }
            return true;
        }

        private void ClearError()
        {
            statusProvider.SetError(locationEdit, string.Empty);
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: edit locks on the selected
        /// site improvement, the location edit's own status message, coordinate presence, the point
        /// lying in a region with an id, then a thickness that is entered and not negative.
        /// </summary>
        private bool ValidateInput()
        {
            string text = "";
            ClearError();
            IEditLockReasonCollection allLocks = EditLockingManager.GetAllLocks(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, selectedSiteImprovement);
            if (!allLocks.IsEmpty)
            {
                // Every lock reason is shown, one per line.
                text = string.Join(Environment.NewLine, allLocks.GetReasons().ToArrayCast<string>());
                statusProvider.SetError(locationEdit, text);
                return false;
            }
            // A non-empty status message means the edit already shows its own error, so focus
            // returns to it with no second message.
            if (locationEdit.StatusMessage != string.Empty)
            {
                locationEdit.Focus();
                return false;
            }
            if (!HasValidCoordinate(locationEdit, null))
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("Csi.Msg.InvalidInputData", true));
                return false;
            }
            Point3D coordinate = locationEdit.Coordinate;
            if (!ValidateLocation(coordinate))
            {
                return false;
            }
            if (double.IsNaN(thicknessEdit.Distance))
            {
                statusProvider.SetError(thicknessEdit, AssemblyContext.GetResourceString("UI.Takeoff.SiteImpovements.Depth.NotEntered", true));
                return false;
            }
            if (thicknessEdit.Distance < 0.0)
            {
                statusProvider.SetError(thicknessEdit, AssemblyContext.GetResourceString("UI.Takeoff.SiteImpovements.Depth.NegativeDepth", true));
                return false;
            }
            return true;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            base.CloseCommand();
        }

        /// <summary>
        /// Removes both overlays by their fixed ids; called when the panel loses the top slot, when
        /// the build fails, and on dispose.
        /// </summary>
        private void RemoveOverlays()
        {
            RemoveOverlay(regionOverlayId);
            RemoveOverlay(materialOverlayId);
        }

        /// <summary>
        /// Counts concordance members on the category's surface layers that are view members,
        /// polysegs and DTM influencers all at once, and reports the count in the status label.
        /// Above 50 the label turns red and gets a warning; for example 51 warns while 50 stays
        /// normal.
        /// </summary>
        private int CountSurfaceMembers(LayerSurfaceCategory category)
        {
            Project project = CurrentProject;
            IMemberManagement memberContainer = project.GetMemberContainer(MandatoryContainers.Concordance);
            Dictionary<uint, uint> surfaceLayers = LayerSurface.GetSurfaceLayers(project, category, true);
            int num = 0;
            foreach (ISnapIn snapIn in memberContainer)
            {
                if (snapIn is IViewMember)
                {
                    IViewMember viewMember = (IViewMember)snapIn;
                    if (surfaceLayers.ContainsKey(viewMember.Layer) && snapIn is IPolyseg && snapIn is IInfluenceDTM)
                    {
                        num++;
                    }
                }
            }
            string text = string.Format(AssemblyContext.GetResourceString("UI_Takeoff_SiteImpovements_ConfigureDepth_Status_FoundText", true), num);
            if (num > 50)
            {
                statusLabel.ForeColor = Color.Red;
                text = text + "  " + AssemblyContext.GetResourceString("UI_Takeoff_SiteImpovements_ConfigureDepth_Warning_CountText", true);
            }
            else
            {
                statusLabel.ForeColor = SystemColors.ControlText;
            }
            statusLabel.Text = text;
            statusLabel.Refresh();
            return num;
        }

        /// <summary>
        /// Adds one polyline per region, then recurses into child regions with the same color and
        /// thickness; regions whose linearized outline has no nodes add nothing. The compute
        /// settings are fetched again for every region.
        /// </summary>
        private void AddRegionOutlines(Project project, int color, ReadOnlyCollection<Region> regions, double lineThickness)
        {
            foreach (Region item in regions)
            {
                PolySeg polySeg = item.AreaPolyseg();
                IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject(project);
                int segments = 27;
                PolySeg polySeg2 = polySeg.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, segments, null, false, 0);
                List<Point3D> list = new List<Point3D>();
                for (Node node = polySeg2.FirstNode; node != null; node = node.Next)
                {
                    list.Add(node.Point);
                }
                if (list.Count > 0)
                {
                    regionOverlay.AddPolyline(list.ToArray(), color, lineThickness);
                }
                ReadOnlyCollection<Region> readOnlyCollection = item.ChildRegions();
                if (readOnlyCollection.Count > 0)
                {
                    AddRegionOutlines(project, color, readOnlyCollection, lineThickness);
                }
            }
        }

        /// <summary>
        /// Redraws all region outlines in orange, or in red when the environment highlight color is
        /// also orange, so plain outlines never look like the highlighted selection.
        /// </summary>
        private void ShowRegionOverlay()
        {
            RemoveOverlay(regionOverlayId);
            Project project = CurrentProject;
            if (regionBuilder == null || project == null)
            {
                return;
            }
            regionOverlay = new OverlayBag(regionOverlayId);
            Color color = Color.Orange;
            int regionColor = color.ToArgb();
            color = EnvironmentGeneral.HighlightColor;
            int highlightColor = color.ToArgb();
            if (regionColor == highlightColor)
            {
                color = Color.Red;
                regionColor = color.ToArgb();
            }
            AddRegionOutlines(project, regionColor, regionBuilder.Regions(), EnvironmentGeneral.LineThicknessScale);
            Brimeto.Vce.UI.Interfaces.IViewManager appViewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
            Guid[] array = new Guid[1];
            array[0] = DisplayWindow.HoopsPlanViewGUID;
            appViewManager.AddOverlayGeometry(array, regionOverlay);
        }

        /// <summary>
        /// Draws the selected region's outline at three times the normal line thickness in the
        /// highlight color (red when the highlight color is orange). The outline is added to the
        /// current regionOverlay bag, which is then sent to the plan view again.
        /// </summary>
        private void HighlightRegion(Region region)
        {
            Project project = CurrentProject;
            if (regionBuilder == null || project == null)
            {
                return;
            }
            Color color = Color.Orange;
            int regionColor = color.ToArgb();
            color = EnvironmentGeneral.HighlightColor;
            int highlightColor = color.ToArgb();
            if (highlightColor == regionColor)
            {
                color = Color.Red;
                highlightColor = color.ToArgb();
            }
            List<Region> list = new List<Region>();
            list.Add(region);
            AddRegionOutlines(project, highlightColor, list.AsReadOnly(), EnvironmentGeneral.LineThicknessScale * 3.0);
            Brimeto.Vce.UI.Interfaces.IViewManager appViewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
            Guid[] array = new Guid[1];
            array[0] = DisplayWindow.HoopsPlanViewGUID;
            appViewManager.AddOverlayGeometry(array, regionOverlay);
        }

        /// <summary>
        /// Maps the current location to a site improvement: builds the SISupport region list, finds
        /// the surrounding region, and accepts it only if its material is a NonspecificSubgrade. On
        /// success it highlights the region, shows the quoted name and pre-fills the thickness; on
        /// failure it leaves selectedSiteImprovement null and sets the no-subgrade error.
        /// </summary>
        private bool SelectSiteImprovement()
        {
            if (CurrentProject == null)
            {
                return false;
            }
            Point3D coordinate = locationEdit.Coordinate;
            if (regionBuilder == null)
            {
                return false;
            }
            selectedSiteImprovement = null;
            SISupport support = new SISupport(CurrentProject);
            support.BuildRegionList(regionBuilder);
            Region region = SISupport.FindSurroundingRegion(regionBuilder.Regions(), coordinate);
            selectedSiteImprovement = support.FindSiteI(region);
            if (selectedSiteImprovement == null)
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("UI_Takeoff_SiteImpovements_ConfigureSubgradeAdjustments_NoNSSRegionText", true));
                return false;
            }
            int color;
            NonspecificSubgrade subgrade = GetMaterial(selectedSiteImprovement, out color) as NonspecificSubgrade;
            if (subgrade == null)
            {
                selectedSiteImprovement = null;
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("UI_Takeoff_SiteImpovements_ConfigureSubgradeAdjustments_NoNSSRegionText", true));
                return false;
            }
            HighlightRegion(region);
            string name = selectedSiteImprovement.Name;
            // An unnamed site improvement is shown by its subgrade material's name instead.
            if (name.Length <= 0)
            {
                name = ((MaterialBase)subgrade).Name;
            }
            string text = "\"" + name + "\"";
            statusLabel.Text = text;
            double depthAdjustment = selectedSiteImprovement.DepthAdjustment;
            // Only a positive existing adjustment is copied into the thickness edit; NaN or zero
            // leaves whatever the edit already holds.
            if (!double.IsNaN(depthAdjustment) && depthAdjustment > 0.0)
            {
                thicknessEdit.SetDistance(depthAdjustment, CurrentProject);
                // Clearing AutoTabExtSkip after pre-filling means an existing value doesn't
                // trigger the auto-apply path in LocationEdit_ValueChanged on its own.
                if (thicknessEdit.AutoTabExtSkip)
                {
                    thicknessEdit.AutoTabExtSkip = false;
                }
            }
            thicknessEdit.Focus();
            return true;
        }

        /// <summary>
        /// Clears the selection; the thickness text is cleared only when AutoTabExtSkip is off, so
        /// a thickness the user kept with skip on carries over to the next pick.
        /// </summary>
        private void ResetSelection(bool clearStatus, bool clearThickness)
        {
            selectedSiteImprovement = null;
            if (!thicknessEdit.AutoTabExtSkip)
            {
                thicknessEdit.Text = "";
            }
            if (clearStatus)
            {
                statusLabel.Text = "";
                statusLabel.Refresh();
            }
        }

        /// <summary>
        /// Every location change clears the selection and status, then validates the coordinate and
        /// selects a region. Pointing or grid entry with AutoTabExtSkip set and an entered
        /// thickness applies at once, so consecutive picks can each apply the same thickness
        /// without pressing Ok.
        /// </summary>
        private void LocationEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (applying)
            {
                return;
            }
            ResetSelection(true, false);
            if (!HasValidCoordinate(locationEdit, e))
            {
                statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("AP_InvalidInputDataText", true));
                return;
            }
            // Only changes raised by the location edit itself reach selection and auto-apply.
            if (sender == locationEdit)
            {
                if (!SelectSiteImprovement())
                {
                    return;
                }
                InputMethod inputMethod = locationEdit.InputMethod;
                if (inputMethod != InputMethod.Pointing && inputMethod != InputMethod.GridEntry)
                {
                    return;
                }
                bool applyNow = thicknessEdit.AutoTabExtSkip;
                if (applyNow && (double.IsNaN(thicknessEdit.Distance) || Math.Abs(thicknessEdit.Distance) < 0.0))
                {
                    applyNow = false;
                }
                if (applyNow)
                {
                    Apply();
                }
            }
        }

        /// <summary>
        /// Cancels collapsing for any group whose resolved settings hide the expansion indicator;
        /// both groups are created that way, so the panel always stays fully expanded.
        /// </summary>
        private void ExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
            {
                e.Cancel = true;
            }
        }
    }
}
