/*
 * Backs a takeoff command panel for marking enclosed site areas as one of four region types. The
 * constructor builds the panel's toolbar buttons, taking each caption and small image from a
 * command looked up by key in the office command processor. It then subscribes this instance to
 * several static or long-lived events: background colour changes, top-command changes, model
 * entity add, edit and delete, and mouse moves from the two coordinate editors. Dispose detaches
 * those same handlers, clears the overlays and releases the controls, so every subscription made
 * in the constructor has a matching removal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.GraphicsEngine.Extensions;
using BrimetoGeometry = Brimeto.Vce.Geometry;
using BrimetoVce = Brimeto.Vce;
using VceBaseCommands = Brimeto.Vce.UI.BaseCommands;
using VceConstruction = Brimeto.Vce.Gem;
using VceCore = Brimeto.Vce.Core;
using VceDta = Brimeto.Vce.Data;

namespace Takeoff.UI
{
    /// <summary>
    /// This takeoff command allows you to identify each enclosed area as one of four types.
    /// </summary>
    public partial class IdentifySiteRegionsUI : VceBaseCommands.CommandUI
    {
        # region Private Variables

        private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar explorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl identifyContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl overlayContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl settingsContainer;
        private Brimeto.Vce.UI.Controls.CoordinateEdit ptOriginal;
        private System.Windows.Forms.RadioButton original;
        private System.Windows.Forms.RadioButton design;
        private System.Windows.Forms.RadioButton other;
        private System.Windows.Forms.RadioButton noUtilities;
        private System.Windows.Forms.Button makeOthers;
        private Brimeto.Vce.UI.Controls.BrimetoComboBox originalSurface;
        private System.Windows.Forms.Label labelExisting;
        private System.Windows.Forms.Label highlightedLabel;
        private System.Windows.Forms.Label label1;
        private Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider layerProvider;
        private System.Windows.Forms.Label labelWarning;
        private System.Windows.Forms.CheckBox checkAlignmentFeatures;
        private System.Windows.Forms.TextBox textAlignmentFeatures;
        private System.Windows.Forms.Label labelAlignmentFeatures;
        private System.Windows.Forms.GroupBox groupShow;
        private System.Windows.Forms.RadioButton showIdentified;
        private Brimeto.Vce.UI.Controls.Layer ptLayerIdentified;
        private System.Windows.Forms.RadioButton showCreated;
        private System.Windows.Forms.Label labelExistingWarning;
        private System.Windows.Forms.GroupBox groupHighlight;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl overlaysContainer;
        private System.Windows.Forms.Label xyCoordLabel;
        private System.Windows.Forms.ComboBox selectMakeLabelByCombo;
        private System.Windows.Forms.Label selectMakeLabelByLabel;
        private Brimeto.Vce.UI.Controls.CoordinateEdit ptBroadSurface;
        private System.Windows.Forms.Label broadSurfaceXYLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelDesign;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox designSurfaceName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox surfaceName;
        private System.Windows.Forms.Label labelStationingAligmentsWarning;
        private Brimeto.Vce.UI.Controls.DistanceEdit predominantSlopeHeight;
        /// <summary>
        /// Keys for overlay entries owned by this panel: selected entities, the highlight under the
        /// mouse, and text that follows the mouse; the constructor sets each to a fresh Guid.
        /// </summary>
        private Guid ConstructionCommands_OverlayBag_IDforSelectedEntities;
        private Guid ConstructionCommands_OverlayBag_IDforHighlightingMousePosition;
        private Guid ConstructionCommands_OverlayBag_IDforTextAlongMouseMove;
        /// <summary>
        /// Overlay bags for existing-ground, design and text graphics; ClearOverlayBag in Dispose
        /// releases what they hold.
        /// </summary>
        private BrimetoVce.GraphicsEngine.OverlayBag _constructionCommandsOverlayBagExist;
        private BrimetoVce.GraphicsEngine.OverlayBag _constructionCommandsOverlayBagDesign;
        private BrimetoVce.GraphicsEngine.OverlayBag _constructionCommandsOverlayBagText;
        private BrimetoGeometry.Region.RegionBuilder builder;
        private bool ranIdentifyUntilUnanimous;
        /// <summary>
        /// Surface category currently being identified; the constructor starts it at Utilities.
        /// </summary>
        private VceConstruction.LayerSurfaceCategory layerSurfaceCategory;
        private double predominantSlopeHeight_original;

        //Selection criteria for geometry visibility states on OverlayBags
        private const string CONSTRUCTION_COMMANDS_OVERLAY_BAG_ORIGINAL_LAYER_SELECTION = "IdentifySiteRegionsUI_OriginalLayer";
        private const string CONSTRUCTION_COMMANDS_OVERLAY_BAG_DESIGN_LAYER_SELECTION = "IdentifySiteRegionsUI_DesignLayer";
        private const string CONSTRUCTION_COMMANDS_OVERLAY_BAG_OTHER_LAYER_SELECTION = "IdentifySiteRegionsUI_OtherLayer";
        private const string CONSTRUCTION_COMMANDS_OVERLAY_BAG_UTILITIES_LAYER_SELECTION = "IdentifySiteRegionsUI_UtilitiesLayer";
        private const string CONSTRUCTION_COMMANDS_OVERLAY_BAG_IDENITFY_HIGHLIGHT_BOUNDARY_LAYER_SELECTION = "IdentifySiteRegionsUI_HighlightAllBoundaries";

        /// <summary>
        /// Project-level construction command settings, fetched once in the constructor from the
        /// project open at that moment.
        /// </summary>
        private VceDta.Construction.Settings.ConstructionCommandsSettings constructionCommandsSettings;

        /// <summary>
        /// Toolbar tools built in the constructor and handed to Command.InternalTools in
        /// declaration order, with Esc last.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.ButtonTool tlbIdentifySiteRegions;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tlbHighlightEntities;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tlbReportCalculations;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tlbCoordinateGeometry;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tlbSelectEntity;
        private System.Windows.Forms.TextBox textRegionName;
        private Infragistics.Win.UltraWinToolbars.ButtonTool tlbEsc;
        /// <summary>
        /// Starts true in the constructor, so overlays are treated as needing a redraw from the
        /// start.
        /// </summary>
        private bool refreshOverlays;
        private bool identifyInProgress;
        private bool overlaysDrawn;
        private bool surfacesChanged;
        private bool closing;
        private BrimetoGeometry.Region.RegionBuilder overlayRegionBuilder;
        private VceConstruction.LayerSurfaceCategory selectedSurfaceCategory;
        private List<VceConstruction.SiteImprovementLocation> surfaceExtentList;

        /// <summary>
        /// Current project as a ConstructionProject
        /// </summary>
        private VceCore.Components.Project CurrentProject
        {
            // Gives null rather than throwing when the office has no project open, so callers must
            // check before use.
            get
            {
                if (Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject == null)
                {
                    return null;
                }
                // Returns the core project wrapped by the office's current project, not the office
                // project object itself.
                return Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            }
        }

        #endregion

        /// <summary>
        /// Identify Site Regions UI
        /// </summary>
        /// <param name="cmd"></param>
        public IdentifySiteRegionsUI(Brimeto.Vce.UI.Interfaces.ICommand cmd)
            : base(cmd)
        {
            // New IDs for each instance, so overlay entries from one open panel are keyed apart
            // from another's.
            this.ConstructionCommands_OverlayBag_IDforSelectedEntities = Guid.NewGuid();
            this.ConstructionCommands_OverlayBag_IDforHighlightingMousePosition = Guid.NewGuid();
            this.ConstructionCommands_OverlayBag_IDforTextAlongMouseMove = Guid.NewGuid();

            // Utilities is the category selected before the user picks any radio button.
            this.layerSurfaceCategory = VceConstruction.LayerSurfaceCategory.Utilities;
            this.refreshOverlays = true;
            // Runs before any use of the designer fields such as ptOriginal and ptBroadSurface,
            // whose events are hooked at the end of the constructor.
            this.InitializeComponent();


            //Get Takeoff command button image from Command Manager
            Brimeto.Sdk.UI.IUiCommandProcessor commandProcessor = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor;

            // IdentifySiteRegionsUI main command
            this.tlbIdentifySiteRegions = new Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "Tlb");
            // Looks up the command by its key and casts it to ICommand; its small image becomes
            // this button's icon.
            Brimeto.Vce.UI.Interfaces.ICommand tempCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["CmdIdentifySiteRegionsUI"];
            // The main button's caption comes from a resource string, while the other buttons take
            // CleanCaption from their looked-up command.
            this.tlbIdentifySiteRegions.SharedProps.Caption = AssemblyContext.GetResourceString("Cmd_IdentifySiteRegions_Caption", true);
            // ToBitmap(false) turns the command's small image into the bitmap the toolbar
            // appearance expects; the other buttons repeat the same step.
            this.tlbIdentifySiteRegions.SharedProps.AppearancesSmall.Appearance.Image = tempCommand.ImageSmall.ToBitmap(false);

            // ConstructionCommandsHighlightEntitiesUI
            this.tlbHighlightEntities = new Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "HighlightEntitiesCmdButtonTool");
            // tempCommand is reused for each lookup; only the caption and image are read from it
            // before it is replaced.
            tempCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["ConstructionCommandsHighlightEntitiesUI"];
            // ToolBase keys are built from this command's key plus a suffix, so they stay distinct
            // within this command's tool set.
            this.tlbHighlightEntities.SharedProps.Caption = tempCommand.CleanCaption();
            this.tlbHighlightEntities.SharedProps.AppearancesSmall.Appearance.Image = tempCommand.ImageSmall.ToBitmap(false);

            // CmdReportCalculations
            this.tlbReportCalculations = new Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "ReportCalculations");
            tempCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["CmdReportCalculations"];
            this.tlbReportCalculations.SharedProps.Caption = tempCommand.CleanCaption();
            this.tlbReportCalculations.SharedProps.AppearancesSmall.Appearance.Image = tempCommand.ImageSmall.ToBitmap(false);

            // CmdCoordinateGeometryUI
            this.tlbCoordinateGeometry = new Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "CoordinateGeometryButton");
            tempCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["CmdCoordinateGeometryUI"];
            this.tlbCoordinateGeometry.SharedProps.Caption = tempCommand.CleanCaption();
            this.tlbCoordinateGeometry.SharedProps.AppearancesSmall.Appearance.Image = tempCommand.ImageSmall.ToBitmap(false);

            // ConstructionCommandsSelectEntityUI
            this.tlbSelectEntity = new Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "SelectEntityButton");
            tempCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["ConstructionCommandsSelectEntityUI"];
            this.tlbSelectEntity.SharedProps.Caption = tempCommand.CleanCaption();
            this.tlbSelectEntity.SharedProps.AppearancesSmall.Appearance.Image = tempCommand.ImageSmall.ToBitmap(false);

            // ESC button
            this.tlbEsc = new Infragistics.Win.UltraWinToolbars.ButtonTool(this.Command.Key + "EscButton");
            // The cmd parameter is reassigned to the Esc command here; base(cmd) has already
            // received the original, and the Esc caption and image are set from it further down.
            cmd = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["CmdEsc"];

            // Initialize Controls
            Command.InternalTools = new Infragistics.Win.UltraWinToolbars.ToolBase[]
            {
                    this.tlbIdentifySiteRegions,
                    this.tlbHighlightEntities,
                    this.tlbReportCalculations,
                    this.tlbCoordinateGeometry,
                    this.tlbSelectEntity,
                    this.tlbEsc
            };


            // A static event holds a reference to this instance until Dispose removes the handler,
            // so the two must stay paired.
            Brimeto.Vce.UI.Controls.InputSettings.BackgroundColorChanged += new EventHandler(this.InputSettings_BackgroundColorChanged);

            // Add ESC button caption and image
            this.tlbEsc.SharedProps.Caption = cmd.CleanCaption();
            // Set after InternalTools is assigned; this works because the array holds the same
            // tlbEsc object.
            this.tlbEsc.SharedProps.AppearancesSmall.Appearance.Image = cmd.ImageSmall.ToBitmap(false);

            // Subscribed on the main window's command host so the panel learns when another
            // command becomes the top command.
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += new Brimeto.Sdk.UI.TopCommandChanged_Event(this.TopCommandChanged);


            // Uses CurrentProject as read now; a project opened later does not change which
            // settings object this field holds.
            constructionCommandsSettings = VceDta.Construction.Settings.ConstructionCommandsSettings.ProvideObject(CurrentProject);

            //Adds an event to be raised when an entity is added in the model. It uses the EntityAdded event member
            //of the ModelEvents class to register an event to be invoked when a new entity is added to 
            //the project model.
            VceCore.ModelEvents.EntityAdded += new EventHandler<VceCore.EntityEventArgs>(this.ModelEvents_EntityAdded);
            //Adds an event to be raised when an entity in the model is edited. It uses the EntityEdited event member
            //of the ModelEvents class to register an event to be invoked when an entity is edited in the
            //project model.
            VceCore.ModelEvents.EntityEdited += new EventHandler<VceCore.EntityEventArgs>(this.ModelEvents_EntityEdited);
            //Adds an event to be raised when an entity is deleted from the model. It uses the EntityDeleted event
            //member of the ModelEvents class to register an event to be invoked when an entity is deleted
            //from the project model.
            VceCore.ModelEvents.EntityDeleted += new EventHandler<VceCore.EntityEventArgs>(this.ModelEvents_EntityDeleted);

            // Both coordinate editors feed the same MouseMoveInView handler.
            this.ptOriginal.MouseMoveInViewEvent += new Brimeto.Sdk.UI.ViewMouseEventHandler(this.MouseMoveInView);
            this.ptBroadSurface.MouseMoveInViewEvent += new Brimeto.Sdk.UI.ViewMouseEventHandler(this.MouseMoveInView);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Removing with a new delegate instance works because C# delegates compare equal by
            // target and method.
            if (disposing)
            {
                Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= new Brimeto.Sdk.UI.TopCommandChanged_Event(this.TopCommandChanged);
            }

            if (disposing)
            {

                // Called first in the disposing path, before the overlays are cleared and the
                // model handlers detached.
                this.CannotCloseCommand();

                // Clears this panel's overlay graphics before the handlers that could redraw them
                // are removed.
                ClearOverlayBag();

                // Mirrors each subscription made in the constructor; leaving one out would keep
                // this disposed panel reachable from the static event.
                Brimeto.Vce.UI.Controls.InputSettings.BackgroundColorChanged -= new EventHandler(this.InputSettings_BackgroundColorChanged);
                VceCore.ModelEvents.EntityAdded -= new EventHandler<VceCore.EntityEventArgs>(this.ModelEvents_EntityAdded);
                VceCore.ModelEvents.EntityEdited -= new EventHandler<VceCore.EntityEventArgs>(this.ModelEvents_EntityEdited);
                VceCore.ModelEvents.EntityDeleted -= new EventHandler<VceCore.EntityEventArgs>(this.ModelEvents_EntityDeleted);
                // ptOriginal and ptBroadSurface are still referenced here, so these removals must
                // come before ReleaseControls.
                this.ptOriginal.MouseMoveInViewEvent -= new Brimeto.Sdk.UI.ViewMouseEventHandler(this.MouseMoveInView);
                this.ptBroadSurface.MouseMoveInViewEvent -= new Brimeto.Sdk.UI.ViewMouseEventHandler(this.MouseMoveInView);

                // components stays null when the designer adds nothing to it, so it is disposed
                // only when set.
                if (components != null)
                {
                    this.components.Dispose();
                }

                this.ReleaseControls();
            }

            // The base class runs for both values of disposing; when disposing is false, none of
            // the handler removals or overlay clearing above takes place.
            base.Dispose(disposing);

        }
    }
}
