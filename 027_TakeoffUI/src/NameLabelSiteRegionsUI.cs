/*
 * The panel lets the user pick one of three site-improvement material types, builds site regions
 * from the project's surface boundaries on a background thread, and draws them in the plan view as
 * translucent fills and orange outlines. A location picked in locationEdit is matched to the
 * region around it, and that region's site improvement is kept only if it fits the checked type.
 * Apply then writes the typed name and the location onto that site improvement inside one undo
 * step and redraws the regions. The cached regionBuilder is shared by the drawing, hover and
 * validation methods, and setting it to null forces a rebuild on the next refresh. A text label
 * found through labelSerial can follow the mouse in dragging mode and is updated when the layer or
 * text style changes. isUpdating stops the panel's own change handlers and refreshes from reacting
 * while it edits the model.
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
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wrapper;
using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;
using Label = System.Windows.Forms.Label;
using Layer = Brimeto.Vce.UI.Controls.Layer;
using Leader = Brimeto.Vce.ForeignCad.Leader;
using MText = Brimeto.Vce.ForeignCad.MText;
using Point = System.Drawing.Point;
using Project = Brimeto.Vce.Core.Components.Project;
using Region = Brimeto.Vce.Geometry.Region.Region;
using RegionBuilder = Brimeto.Vce.Geometry.Region.RegionBuilder;
using RegionFlattener = Brimeto.Vce.Geometry.Region.RegionFlattener;
using TextStyle = Brimeto.Vce.UI.Controls.TextStyle;

namespace Takeoff.UI
{
  public partial class NameLabelSiteRegionsUI : Brimeto.Vce.UI.BaseCommands.CommandUI
  {
    private StatusProvider statusProvider;
    private IContainer components;
    private UltraExplorerBar explorerBar;
    private UltraExplorerBarContainerControl typeContainer;
    private RadioButton miscAreaRadioButton;
    private RadioButton topsoilRadioButton;
    private RadioButton subgradeRadioButton;
    private UltraExplorerBarContainerControl nameContainer;
    private Label pickLabel;
    private CoordinateEdit locationEdit;
    private Label locationLabel;
    private LayerVisibilityProvider layerVisibilityProvider;
    private Label noteLabel;
    private Label statusLabel;
    private TextBox nameTextBox;
    private Label nameLabel;
    private CheckBox incrementNameCheckBox;
    private Label labelLocationLabel;
    private CoordinateEdit labelLocationEdit;
    private UltraExplorerBarContainerControl labelContainer;
    private CheckBox createLabelCheckBox;
    private Label layerLabel;
    private Layer layerControl;
    private TextStyle textStyleControl;
    private Label textStyleLabel;
    /// <summary>
    /// A new id is made for each instance, so this panel adds and removes only its own overlays in
    /// the view manager.
    /// </summary>
    private Guid outlineOverlayId;
    private Guid fillOverlayId;
    private OverlayBag outlineOverlay;
    private OverlayBag fillOverlay;
    /// <summary>
    /// Regions from the last build. Null means the next refresh or validation must rebuild them. A
    /// non-null builder is reused and only updated in place.
    /// </summary>
    private RegionBuilder regionBuilder;
    /// <summary>
    /// Site improvement under the last valid pick. SelectSiteImprovement sets it and ResetSelection
    /// clears it.
    /// </summary>
    private TakeoffSiteImprovement siteImprovement;
    /// <summary>
    /// Written back into the site improvement's Point0 when a label is removed on cancel or as
    /// unplaced.
    /// </summary>
    private Point3D originalSiteImprovementPoint;
    /// <summary>
    /// Set to SiteImprovement in the constructor and passed to every region refresh, whatever type
    /// button is checked.
    /// </summary>
    private LayerSurfaceCategory category;
    private const string LabelLayerName = "NameSiteRegions_LabelLayer";
    private const string TextStyleName = "NameSiteRegions_TextStyle";
    private ConstructionCommandsSettings settings;
    private ButtonTool firstTool;
    private ButtonTool thirdTool;
    private TextBox infoTextBox;
    private ButtonTool secondTool;
    /// <summary>
    /// True while this panel changes the model itself. Value-changed handlers and OnAfterCommand
    /// check it so they do not react to those changes.
    /// </summary>
    private bool isUpdating;
    /// <summary>
    /// True from BeforeCommand to AfterCommand of any other command. It blocks dragging and label
    /// edits while that command runs.
    /// </summary>
    private bool otherCommandRunning;
    /// <summary>
    /// Set by any entity add, delete or edit. OnTopCommandChanged uses it to drop the cached
    /// regions when this command comes back to the top.
    /// </summary>
    private bool modelChanged;
    /// <summary>
    /// Captions saved by InitializeControls. UpdateCaptions puts them back when the subgrade type
    /// is not checked.
    /// </summary>
    private string savedNameGroupText;
    private string savedPickText;
    private string savedLocationText;
    private string savedNoteText;
    private string savedLabelGroupText;
    private string savedCreateLabelText;
    /// <summary>
    /// These three fields pass data between BuildRegionsWithProgress and the worker thread it
    /// starts. The worker writes them, and the polling loop reads them after the thread ends.
    /// </summary>
    private RegionBuilder builtRegions;
    private LayerSurfaceCategory buildCategory;
    private List<SiteImprovementLocation> siteImprovementLocations;
    /// <summary>
    /// Serials of the label and its leader. Zero means none, and GetLabel and GetLeader then return
    /// null.
    /// </summary>
    private uint labelSerial;
    private uint leaderSerial;
    private bool isDragging;
    /// <summary>
    /// Starts at (-1, -1) so the first mouse move is never treated as a repeat of the last
    /// position.
    /// </summary>
    private Point lastMousePosition;
    private IViewSupportsCursor lastMouseView;

    /// <summary>
    /// Null when no project is open. Most members check for null before using the core project.
    /// </summary>
    private Project VceProject
    {
      get
      {
        if (BrimetoOffice.TheOffice.CurrentProject == null)
          return null;
        return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      }
    }

    public NameLabelSiteRegionsUI(ICommand cmd) : base(cmd)
    {
      // Overlay ids and the category are set before InitializeComponent, because control events
      // raised during setup can already reach methods that read them.
      outlineOverlayId = Guid.NewGuid();
      fillOverlayId = Guid.NewGuid();
      category = LayerSurfaceCategory.SiteImprovement;
      lastMousePosition = new Point(-1, -1);
      InitializeComponent();

      // Three toolbar buttons are built from commands in the office command processor, taking
      // their caption and small image from those commands. ToolClick matches their keys to run the
      // commands.
      IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
      firstTool = new ButtonTool(Command.Key + "");
      ICommand toolCommand = (ICommand)commandProcessor.CommandList[""];
      firstTool.SharedProps.Caption = toolCommand.CleanCaption();
      firstTool.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
      secondTool = new ButtonTool(Command.Key + "");
      toolCommand = (ICommand)commandProcessor.CommandList[""];
      secondTool.SharedProps.Caption = toolCommand.CleanCaption();
      secondTool.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
      thirdTool = new ButtonTool(Command.Key + "");
      toolCommand = (ICommand)commandProcessor.CommandList[""];
      thirdTool.SharedProps.Caption = toolCommand.CleanCaption();
      thirdTool.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);

      // Every office-level and model event subscribed here is unsubscribed in Dispose. Without
      // that, this disposed panel would keep getting events from longer-lived objects.
      locationEdit.MouseMoveInViewEvent += MouseMoveInView;
      Command.InternalTools = new ToolBase[] { firstTool, secondTool, thirdTool };
      BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += OnTopCommandChanged;
      ModelEvents.EntityAdded += OnEntityAdded;
      ModelEvents.EntityDeleted += OnEntityDeleted;
      ModelEvents.EntityEdited += OnEntityEdited;
      labelLocationEdit.GotFocus += OnLabelLocationGotFocus;
      labelLocationEdit.LostFocus += OnLabelLocationLostFocus;
      BrimetoOffice.TheOffice.CommandProcessor.BeforeCommand += OnBeforeCommand;
      BrimetoOffice.TheOffice.CommandProcessor.AfterCommand += OnAfterCommand;
      // Settings object for the project. It keeps the last label layer and text style serials
      // between uses.
      settings = ConstructionCommandsSettings.ProvideObject(VceProject);
    }

    /// <summary>
    /// On disposing, the handler list from the constructor is removed first, so the model edits
    /// done by RemoveUnplacedLabel here no longer call this panel's handlers. Overlays are then
    /// taken off the view, the two checkbox options are saved, and a label that was never placed is
    /// deleted.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= OnTopCommandChanged;
        locationEdit.MouseMoveInViewEvent -= MouseMoveInView;
        ModelEvents.EntityAdded -= OnEntityAdded;
        ModelEvents.EntityDeleted -= OnEntityDeleted;
        ModelEvents.EntityEdited -= OnEntityEdited;
        labelLocationEdit.GotFocus -= OnLabelLocationGotFocus;
        labelLocationEdit.LostFocus -= OnLabelLocationLostFocus;
        BrimetoOffice.TheOffice.CommandProcessor.BeforeCommand -= OnBeforeCommand;
        BrimetoOffice.TheOffice.CommandProcessor.AfterCommand -= OnAfterCommand;
        RemoveOverlays();
        SaveOptions();
        RemoveUnplacedLabel();
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Focus on the label-location field starts dragging only when the picked location passes
    /// ValidateInput and CanMoveLabel returns true. Otherwise the field takes typed input alone.
    /// </summary>
    private void OnLabelLocationGotFocus(object sender, EventArgs e)
    {
      if (ValidateInput())
      {
        if (!CanMoveLabel())
          return;
        BeginDragging();
      }
    }

    private void OnLabelLocationLostFocus(object sender, EventArgs e)
    {
      EndDragging();
    }

    /// <summary>
    /// SubscribeEntityEdited and UnsubscribeEntityEdited wrap the project recalculation in
    /// EndDragging, so edits made by that recalculation do not set modelChanged.
    /// </summary>
    private void SubscribeEntityEdited()
    {
      ModelEvents.EntityEdited += OnEntityEdited;
    }

    private void UnsubscribeEntityEdited()
    {
      ModelEvents.EntityEdited -= OnEntityEdited;
    }

    /// <summary>
    /// Builds the layout: three explorer-bar groups in the order label, type, name, each holding
    /// its own controls. Other methods depend on that order, using Groups[0] for the label group
    /// and Groups[2] for the name group. Layout stays suspended until every control has been added
    /// and given its resources. Each group hides its expansion indicator, and OnGroupCollapsing
    /// uses that setting to keep all groups open.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(NameLabelSiteRegionsUI));
      UltraExplorerBarGroup labelGroup = new UltraExplorerBarGroup();
      UltraExplorerBarGroup typeGroup = new UltraExplorerBarGroup();
      UltraExplorerBarGroup nameGroup = new UltraExplorerBarGroup();
      labelContainer = new UltraExplorerBarContainerControl();
      createLabelCheckBox = new CheckBox();
      layerLabel = new Label();
      layerControl = new Layer();
      statusProvider = new StatusProvider(components);
      textStyleLabel = new Label();
      textStyleControl = new TextStyle();
      typeContainer = new UltraExplorerBarContainerControl();
      miscAreaRadioButton = new RadioButton();
      topsoilRadioButton = new RadioButton();
      subgradeRadioButton = new RadioButton();
      nameContainer = new UltraExplorerBarContainerControl();
      pickLabel = new Label();
      locationLabel = new Label();
      locationEdit = new CoordinateEdit();
      statusLabel = new Label();
      noteLabel = new Label();
      nameLabel = new Label();
      nameTextBox = new TextBox();
      incrementNameCheckBox = new CheckBox();
      labelLocationLabel = new Label();
      labelLocationEdit = new CoordinateEdit();
      explorerBar = new UltraExplorerBar();
      layerVisibilityProvider = new LayerVisibilityProvider(components);
      infoTextBox = new TextBox();
      ButtonPanel.SuspendLayout();
      labelContainer.SuspendLayout();
      typeContainer.SuspendLayout();
      nameContainer.SuspendLayout();
      ((ISupportInitialize)explorerBar).BeginInit();
      explorerBar.SuspendLayout();
      SuspendLayout();

      resources.ApplyResources(ButtonPanel, "");
      resources.ApplyResources(Cancel, "");
      Cancel.Click += OnCancelClick;
      resources.ApplyResources(Ok, "");
      Ok.Click += OnOkClick;

      labelContainer.Controls.Add(createLabelCheckBox);
      labelContainer.Controls.Add(layerLabel);
      labelContainer.Controls.Add(layerControl);
      labelContainer.Controls.Add(textStyleLabel);
      labelContainer.Controls.Add(textStyleControl);
      resources.ApplyResources(labelContainer, "");
      labelContainer.Name = "";

      resources.ApplyResources(createLabelCheckBox, "");
      createLabelCheckBox.BackColor = Color.Transparent;
      createLabelCheckBox.Name = "";
      createLabelCheckBox.UseVisualStyleBackColor = false;
      createLabelCheckBox.CheckedChanged += OnCreateLabelCheckedChanged;

      resources.ApplyResources(layerLabel, "");
      layerLabel.BackColor = Color.Transparent;
      layerLabel.Name = "";

      resources.ApplyResources(layerControl, "");
      layerControl.BackColor = Color.Transparent;
      layerVisibilityProvider.SetLayerVisibilityProvider(layerControl, layerVisibilityProvider);
      layerControl.Name = "";
      layerControl.StatusProvider = statusProvider;
      layerControl.ValueChanged += OnLayerChanged;

      resources.ApplyResources(textStyleLabel, "");
      textStyleLabel.BackColor = Color.Transparent;
      textStyleLabel.Name = "";

      textStyleControl.AddCommandMarker = true;
      resources.ApplyResources(textStyleControl, "");
      textStyleControl.BackColor = Color.Transparent;
      textStyleControl.Name = "";
      textStyleControl.ValueChanged += OnTextStyleChanged;

      typeContainer.Controls.Add(miscAreaRadioButton);
      typeContainer.Controls.Add(topsoilRadioButton);
      typeContainer.Controls.Add(subgradeRadioButton);
      resources.ApplyResources(typeContainer, "");
      typeContainer.Name = "";

      resources.ApplyResources(miscAreaRadioButton, "");
      miscAreaRadioButton.BackColor = Color.Transparent;
      miscAreaRadioButton.Name = "";
      miscAreaRadioButton.TabStop = true;
      miscAreaRadioButton.UseVisualStyleBackColor = false;
      miscAreaRadioButton.CheckedChanged += OnMiscAreaCheckedChanged;

      resources.ApplyResources(topsoilRadioButton, "");
      topsoilRadioButton.BackColor = Color.Transparent;
      topsoilRadioButton.Name = "";
      topsoilRadioButton.UseVisualStyleBackColor = false;
      topsoilRadioButton.CheckedChanged += OnTopsoilCheckedChanged;

      resources.ApplyResources(subgradeRadioButton, "");
      subgradeRadioButton.BackColor = Color.Transparent;
      subgradeRadioButton.Name = "";
      subgradeRadioButton.UseVisualStyleBackColor = false;
      subgradeRadioButton.CheckedChanged += OnSubgradeCheckedChanged;

      nameContainer.Controls.Add(pickLabel);
      nameContainer.Controls.Add(locationLabel);
      nameContainer.Controls.Add(locationEdit);
      nameContainer.Controls.Add(statusLabel);
      nameContainer.Controls.Add(noteLabel);
      nameContainer.Controls.Add(infoTextBox);
      nameContainer.Controls.Add(nameLabel);
      nameContainer.Controls.Add(nameTextBox);
      nameContainer.Controls.Add(incrementNameCheckBox);
      nameContainer.Controls.Add(labelLocationLabel);
      nameContainer.Controls.Add(labelLocationEdit);
      resources.ApplyResources(nameContainer, "");
      nameContainer.Name = "";

      resources.ApplyResources(pickLabel, "");
      pickLabel.BackColor = Color.Transparent;
      pickLabel.Name = "";

      resources.ApplyResources(locationLabel, "");
      locationLabel.BackColor = Color.Transparent;
      locationLabel.Name = "";

      resources.ApplyResources(locationEdit, "");
      locationEdit.AngleCursorStyle = AngleStyle.Azimuth;
      locationEdit.AutoTabInGrid = false;
      locationEdit.BackColor = Color.Transparent;
      locationEdit.CoordinateType = new CoordinateType[1];
      locationEdit.DisplayPointID = false;
      ((AngularDesignerProperties)locationEdit.FormatProperty).SingleRevolutionMode = 2;
      locationEdit.Name = "";
      locationEdit.StatusProvider = statusProvider;
      locationEdit.TabsNeeded = 0;
      locationEdit.ValueChanged += OnLocationValueChanged;

      resources.ApplyResources(statusLabel, "");
      statusLabel.BackColor = Color.Transparent;
      statusLabel.ForeColor = SystemColors.ControlText;
      statusLabel.Name = "";

      resources.ApplyResources(noteLabel, "");
      noteLabel.BackColor = Color.Transparent;
      noteLabel.Name = "";

      resources.ApplyResources(nameLabel, "");
      nameLabel.BackColor = Color.Transparent;
      nameLabel.Name = "";

      resources.ApplyResources(nameTextBox, "");
      nameTextBox.Name = "";

      resources.ApplyResources(incrementNameCheckBox, "");
      incrementNameCheckBox.BackColor = Color.Transparent;
      incrementNameCheckBox.Name = "";
      incrementNameCheckBox.UseVisualStyleBackColor = false;

      resources.ApplyResources(labelLocationLabel, "");
      labelLocationLabel.BackColor = Color.Transparent;
      labelLocationLabel.Name = "";

      resources.ApplyResources(labelLocationEdit, "");
      labelLocationEdit.AngleCursorStyle = AngleStyle.Azimuth;
      labelLocationEdit.AutoTabInGrid = false;
      labelLocationEdit.BackColor = Color.Transparent;
      labelLocationEdit.CoordinateType = new CoordinateType[1];
      labelLocationEdit.DisplayPointID = false;
      ((AngularDesignerProperties)labelLocationEdit.FormatProperty).SingleRevolutionMode = 2;
      labelLocationEdit.Name = "";
      labelLocationEdit.StatusProvider = statusProvider;
      labelLocationEdit.TabsNeeded = 0;
      labelLocationEdit.ValueChanged += OnLabelLocationValueChanged;
      labelLocationEdit.MouseMoveInViewEvent += OnLabelLocationMouseMove;

      explorerBar.AcceptsFocus = DefaultableBoolean.False;
      explorerBar.AnimationEnabled = false;
      explorerBar.BorderStyle = UIElementBorderStyle.None;
      explorerBar.Controls.Add(typeContainer);
      explorerBar.Controls.Add(nameContainer);
      explorerBar.Controls.Add(labelContainer);
      resources.ApplyResources(explorerBar, "");

      labelGroup.Container = labelContainer;
      labelGroup.Settings.ContainerHeight = 115;
      labelGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
      resources.ApplyResources(labelGroup, "");
      labelGroup.ForceApplyResources = "";

      typeGroup.Container = typeContainer;
      typeGroup.Settings.ContainerHeight = 75;
      typeGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
      typeGroup.Settings.Style = GroupStyle.ControlContainer;
      resources.ApplyResources(typeGroup, "");
      typeGroup.ForceApplyResources = "";

      nameGroup.Container = nameContainer;
      nameGroup.Settings.ContainerHeight = 230;
      nameGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
      resources.ApplyResources(nameGroup, "");
      nameGroup.ForceApplyResources = "";

      explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] { labelGroup, typeGroup, nameGroup });
      explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
      explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
      explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
      explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
      explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
      explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
      explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
      explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
      explorerBar.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.True;
      explorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
      explorerBar.GroupSpacing = 4;
      explorerBar.Margins.Bottom = 4;
      explorerBar.Margins.Left = 4;
      explorerBar.Margins.Right = 4;
      explorerBar.Margins.Top = 4;
      explorerBar.Name = "";
      explorerBar.SettingsKey = "";
      explorerBar.ShowDefaultContextMenu = false;
      explorerBar.TabStop = false;
      explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
      explorerBar.GroupCollapsing += OnGroupCollapsing;

      resources.ApplyResources(infoTextBox, "");
      infoTextBox.BackColor = SystemColors.Control;
      infoTextBox.Name = "";

      AcceptButton = Ok;
      resources.ApplyResources(this, "");
      CancelButton = Cancel;
      Controls.Add(explorerBar);
      Name = "";
      Controls.SetChildIndex(ButtonPanel, 0);
      Controls.SetChildIndex(explorerBar, 0);

      ButtonPanel.ResumeLayout(false);
      ((ISupportInitialize)explorerBar).EndInit();
      explorerBar.ResumeLayout(false);
      labelContainer.ResumeLayout(false);
      labelContainer.PerformLayout();
      typeContainer.ResumeLayout(false);
      typeContainer.PerformLayout();
      nameContainer.ResumeLayout(false);
      nameContainer.PerformLayout();
      ResumeLayout(false);
    }

    /// <summary>
    /// When this command becomes the top command again, the cached regions are dropped only if the
    /// model changed meanwhile, and the regions are then redrawn. When it stops being the top
    /// command, its overlays are removed and modelChanged is cleared, so only changes made after
    /// that point force a rebuild.
    /// </summary>
    private void OnTopCommandChanged()
    {
      if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
      {
        if (modelChanged)
          regionBuilder = null;
        RefreshRegions(category);
        return;
      }
      RemoveOverlays();
      modelChanged = false;
    }

    /// <summary>
    /// Dragging is ended before another command starts, so that command's edits are not made while
    /// the transaction manager is still in dragging mode.
    /// </summary>
    private void OnBeforeCommand(IUiCommand command)
    {
      otherCommandRunning = true;
      EndDragging();
    }

    /// <summary>
    /// If the label field still has focus after another command ends, dragging starts again.
    /// Commands this panel runs itself are ignored. For any other command the regions are rebuilt
    /// unless isUpdating shows the panel caused it, and the flag is reset either way.
    /// </summary>
    private void OnAfterCommand(IUiCommand command)
    {
      otherCommandRunning = false;
      if (labelLocationEdit.Focused)
        OnLabelLocationGotFocus(null, EventArgs.Empty);
      if ((object)command == Command)
        return;
      if (VceProject == null)
        return;
      if (!isUpdating)
      {
        regionBuilder = null;
        RefreshRegions(category);
      }
      isUpdating = false;
    }

    /// <summary>
    /// The three entity handlers only mark the model as changed. The rebuild is left for
    /// OnTopCommandChanged to do.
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
    /// Matches the clicked tool's key to one of the three internal buttons and runs the command
    /// linked to it. Other keys are ignored.
    /// </summary>
    internal void ToolClick(ToolClickEventArgs e)
    {
      if (e.Tool.Key == firstTool.Key)
      {
        ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("");
        return;
      }
      if (e.Tool.Key == secondTool.Key)
      {
        ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("");
        return;
      }
      if (e.Tool.Key == thirdTool.Key)
        ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("");
    }

    /// <summary>
    /// Default captions are saved before UpdateCaptions can overwrite them. The pick prompt is
    /// shown in bold until a type is chosen, and the location and name inputs stay disabled until
    /// OnTypeChanged turns them on. The label layer and text style come from settings saved with
    /// the project.
    /// </summary>
    private void InitializeControls()
    {
      savedNameGroupText = explorerBar.Groups[2].Text;
      savedPickText = pickLabel.Text;
      savedLocationText = locationLabel.Text;
      savedNoteText = noteLabel.Text;
      savedLabelGroupText = explorerBar.Groups[0].Text;
      savedCreateLabelText = createLabelCheckBox.Text;
      Font font = pickLabel.Font;
      pickLabel.Font = new Font(font, FontStyle.Bold);
      pickLabel.Text = AssemblyContext.GetResourceString("", true);
      layerControl.SelectBySerialNumber(settings.GetUInt32(""), VceProject);
      textStyleControl.SelectBySerialNumber(settings.GetUInt32(""), VceProject);
      incrementNameCheckBox.Checked = OptionsManager.GetBool("", false);
      createLabelCheckBox.Checked = OptionsManager.GetBool("", false);
      locationLabel.Enabled = false;
      locationEdit.Enabled = false;
      nameLabel.Enabled = false;
      nameTextBox.Enabled = false;
    }

    /// <summary>
    /// Only the two checkbox states are saved here. The layer and text style are saved when they
    /// change.
    /// </summary>
    private void SaveOptions()
    {
      OptionsManager.SetValue("", incrementNameCheckBox.Checked);
      OptionsManager.SetValue("", createLabelCheckBox.Checked);
    }

    /// <summary>
    /// The first call after InitializeControls turns the bold pick prompt back to regular. Subgrade
    /// uses its own set of captions, and the other two types share the saved defaults.
    /// </summary>
    private void UpdateCaptions(bool subgrade)
    {
      Font font = pickLabel.Font;
      if (font.Style == FontStyle.Bold)
        pickLabel.Font = new Font(font, FontStyle.Regular);
      if (subgrade)
      {
        explorerBar.Groups[2].Text = AssemblyContext.GetResourceString("", true);
        pickLabel.Text = AssemblyContext.GetResourceString("", true);
        locationLabel.Text = AssemblyContext.GetResourceString("", true);
        noteLabel.Text = AssemblyContext.GetResourceString("", true);
        explorerBar.Groups[0].Text = AssemblyContext.GetResourceString("", true);
        createLabelCheckBox.Text = AssemblyContext.GetResourceString("", true);
        return;
      }
      explorerBar.Groups[2].Text = savedNameGroupText;
      pickLabel.Text = savedPickText;
      locationLabel.Text = savedLocationText;
      noteLabel.Text = savedNoteText;
      explorerBar.Groups[0].Text = savedLabelGroupText;
      createLabelCheckBox.Text = savedCreateLabelText;
    }

    /// <summary>
    /// Returns the site-improvement category whatever type button is checked. ValidateLocation uses
    /// it when it has to rebuild regions.
    /// </summary>
    private LayerSurfaceCategory GetCategory()
    {
      return LayerSurfaceCategory.SiteImprovement;
    }

    /// <summary>
    /// Does nothing until one of the type buttons is checked. While the build runs, a wait cursor
    /// is shown and the old location error is cleared.
    /// </summary>
    private void RefreshRegions(LayerSurfaceCategory surfaceCategory)
    {
      if (!miscAreaRadioButton.Checked && !topsoilRadioButton.Checked && !subgradeRadioButton.Checked)
        return;
      using (new PostWaitCursor())
      {
        ClearLocationError();
        BuildAndDisplayRegions(surfaceCategory);
      }
    }

    private void RemoveOverlay(Guid overlayId)
    {
      BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayId);
    }

    /// <summary>
    /// Works in one of three ways. With no cache it builds the regions and draws fills. With a
    /// non-empty cache it updates those regions in place and redraws the fills, which brings in a
    /// type change without a rebuild. With an empty cache it goes straight to the outlines.
    /// </summary>
    private void BuildAndDisplayRegions(LayerSurfaceCategory surfaceCategory)
    {
      Project project = VceProject;
      if (project == null)
        return;
      bool cancelled = false;
      if (regionBuilder == null)
      {
        regionBuilder = BuildRegions(surfaceCategory, out cancelled);
        DrawRegionFills();
      }
      else if (regionBuilder.Regions().Count > 0)
      {
        LayerSurface.UpdateSiteImprovementRegions(project, regionBuilder, surfaceCategory);
        DrawRegionFills();
      }
      // A null builder here means the build was cancelled or produced nothing. A cancel only
      // clears the error and keeps the old overlays. A failure removes all overlays and shows an
      // error on the location field.
      if (regionBuilder == null)
      {
        if (cancelled)
        {
          ClearLocationError();
          return;
        }
        RemoveOverlays();
        statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("", true));
        return;
      }
      DrawRegionOutlines();
    }

    /// <summary>
    /// The old fill overlay is removed before a new one is built, so only one copy is ever shown.
    /// Fills are added only to the plan view. A transparency of 64 becomes an alpha of 191 in
    /// AddRegionFills.
    /// </summary>
    private void DrawRegionFills()
    {
      RemoveOverlay(fillOverlayId);
      Project project = VceProject;
      if (regionBuilder == null || project == null)
        return;
      fillOverlay = new OverlayBag(fillOverlayId);
      byte transparency = 64;
      IModel3DCompSettings compSettings = Model3DCompSettings.ProvideSettingsObject(project);
      fillOverlay = new OverlayBag(fillOverlayId);
      AddRegionFills(regionBuilder.Regions(), transparency, compSettings);
      IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
      viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, fillOverlay);
    }

    /// <summary>
    /// The default of Undefined does not mean "all": only site improvements whose category is
    /// Undefined match. The method walks the world-view container and keeps TakeoffSiteImprovement
    /// members with the given category.
    /// </summary>
    private List<TakeoffSiteImprovement> GetSiteImprovements(LayerSurfaceCategory surfaceCategory = LayerSurfaceCategory.Undefined)
    {
      List<TakeoffSiteImprovement> siteImprovements = new List<TakeoffSiteImprovement>();
      foreach (ISnapIn snapIn in (System.Collections.IEnumerable)VceProject.GetMemberContainer(MandatoryContainers.WorldView))
      {
        TakeoffSiteImprovement site = snapIn as TakeoffSiteImprovement;
        if (site != null && surfaceCategory == site.SurfaceLayerCategory)
          siteImprovements.Add(site);
      }
      return siteImprovements;
    }

    /// <summary>
    /// The regions are built here if none are cached, so a location can be checked before anything
    /// has been drawn. A location is rejected when there are no regions, when no region contains
    /// it, or when its region has an ID of zero. For the last case the message depends on whether
    /// subgrade is checked, and each case sets an error on the location field.
    /// </summary>
    private bool ValidateLocation(Point3D location)
    {
      LayerSurfaceCategory surfaceCategory = GetCategory();
      if (regionBuilder == null)
        regionBuilder = BuildRegions(surfaceCategory, out bool cancelled);
      if (regionBuilder == null)
      {
        statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("", true));
        return false;
      }
      Region region = SISupport.FindSurroundingRegion(regionBuilder.Regions(), location);
      if (region == null)
      {
        statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("", true));
        return false;
      }
      if (RegionAOI.GetID(region) == 0)
      {
        string key = subgradeRadioButton.Checked ? "" : "";
        statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString(key, true));
        return false;
      }
      return true;
    }

    /// <summary>
    /// Shows details of the site improvement under the cursor in infoTextBox. Each condition that
    /// fails clears the text, so nothing stale is left showing. Only views whose container serial
    /// is 2 are handled.
    /// </summary>
    protected void MouseMoveInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      if (regionBuilder == null)
      {
        infoTextBox.Text = string.Empty;
        return;
      }
      ViewBase view = sendingView as ViewBase;
      if (view == null)
      {
        infoTextBox.Text = string.Empty;
        return;
      }
      ISpacialContainer container = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
      if (container == null)
      {
        infoTextBox.Text = string.Empty;
        return;
      }
      if ((int)container.CoordinateSystemDefinition.ContainerSerial != 2)
      {
        infoTextBox.Text = string.Empty;
        return;
      }
      // Mouse coordinates are page coordinates and must be converted to project coordinates before
      // they can be tested against the regions.
      Point3D location = view.ConvertPageToProject(new Point3D(e.X, e.Y));
      Region region = SISupport.FindSurroundingRegion(regionBuilder.Regions(), location);
      if (region == null)
      {
        infoTextBox.Text = string.Empty;
        return;
      }
      string name = "";
      // Gives zero when the region's ID does not resolve to a site improvement, or when the
      // checked type filters it out. Hidden items show no details.
      uint serial = GetVisibleSiteImprovementSerial(RegionAOI.GetID(region), out name);
      if (serial == 0)
      {
        infoTextBox.Text = string.Empty;
        return;
      }
      ISnapIn snapIn = VceProject.Concordance.Lookup(serial);
      ShowSiteImprovementInfo(snapIn);
    }

    /// <summary>
    /// A null snap-in returns at once and leaves the previous text in place. A site improvement
    /// with no material, or a snap-in of another type, clears the text. The text is the material
    /// name, then the site name if it has one, then the formatted details.
    /// </summary>
    private void ShowSiteImprovementInfo(ISnapIn snapIn)
    {
      string text = string.Empty;
      if (snapIn == null)
        return;
      TakeoffSiteImprovement site = snapIn as TakeoffSiteImprovement;
      if (site != null)
      {
        ISiteImprovementMaterial material = GetMaterial(site, out int color);
        if (material != null)
        {
          text = ((IMaterial)material).Name;
          if (site.Name.Length > 0)
            text = text + "" + site.Name + "";
          text += SISupport.FormatSiteImprovement(VceProject, site);
        }
      }
      infoTextBox.Text = text;
    }

    /// <summary>
    /// The name is set before filtering, so callers such as GetRegionColor still see the name of a
    /// site improvement the checked type hides. Only the returned serial is set to zero in that
    /// case.
    /// </summary>
    private uint GetVisibleSiteImprovementSerial(uint serial, out string name)
    {
      name = "";
      Project project = VceProject;
      if (project == null)
        return 0;
      TakeoffSiteImprovement site = project.Concordance.Lookup(serial) as TakeoffSiteImprovement;
      if (site != null)
        name = site.Name;
      site = FilterBySelectedType(site);
      if (site == null)
        serial = 0;
      return serial;
    }

    /// <summary>
    /// TopsoilLandscape is tested before MiscArea, so a material that is both counts as topsoil
    /// only. A site improvement is dropped only when its material is one of the three types and
    /// that type's button is unchecked. A null or other material passes through.
    /// </summary>
    private TakeoffSiteImprovement FilterBySelectedType(TakeoffSiteImprovement site)
    {
      if (site == null)
        return null;
      ISiteImprovementMaterial material = GetMaterial(site, out int color);
      MiscArea miscArea = null;
      TopsoilLandscape topsoil = material as TopsoilLandscape;
      if (!(material is TopsoilLandscape))
        miscArea = material as MiscArea;
      NonspecificSubgrade subgrade = material as NonspecificSubgrade;
      if (topsoil != null && !topsoilRadioButton.Checked)
        return null;
      if (miscArea != null && !miscAreaRadioButton.Checked)
        return null;
      if (subgrade != null && !subgradeRadioButton.Checked)
        return null;
      return site;
    }

    /// <summary>
    /// Needs a boundary with exactly two user attributes, the second holding a site-improvement
    /// serial. Any other boundary returns zero, and no fill is drawn for it. The fill is
    /// blue-violet (128, 100, 255), or dark blue (0, 0, 192) when the site improvement has a name,
    /// so named areas stand out.
    /// </summary>
    private uint GetRegionColor(PolySeg boundary, out int argb)
    {
      Color color = Color.FromArgb(128, 100, 255);
      argb = color.ToArgb();
      if (VceProject == null || boundary.UserDefinedAttributes == null || boundary.UserDefinedAttributes.Count != 2)
        return 0;
      uint serial = (uint)boundary.UserDefinedAttributes[1];
      string name = "";
      serial = GetVisibleSiteImprovementSerial(serial, out name);
      if (name.Length > 0)
      {
        color = Color.FromArgb(0, 0, 192);
        argb = color.ToArgb();
      }
      return serial;
    }

    /// <summary>
    /// Runs on the background thread. It gets the project and category only through fields, and its
    /// only outputs are builtRegions and siteImprovementLocations.
    /// </summary>
    private void BuildRegionsWorker()
    {
      builtRegions = LayerSurface.BuildSiteImprovementRegions(VceProject, buildCategory, true, ref siteImprovementLocations);
    }

    /// <summary>
    /// Runs the build on a worker thread while this thread drives the shared progress bar. The
    /// outputs are cleared first, so a cancel or failure gives null.
    /// </summary>
    private RegionBuilder BuildRegionsWithProgress(Project project, LayerSurfaceCategory surfaceCategory, out bool cancelled)
    {
      cancelled = false;
      CYRAREX_ProgressBar.Cancelled = false;
      CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("", true);
      CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("", true);
      builtRegions = null;
      siteImprovementLocations = null;
      buildCategory = surfaceCategory;
      Thread worker = new Thread(BuildRegionsWorker);
      worker.Start();
      // Waits for the worker to show as alive. The counter goes from 50 to -1 before the loop
      // breaks, about 52 sleeps of 10 ms, so a thread that has not started does not stall the
      // panel.
      int retries = 50;
      while (!worker.IsAlive)
      {
        Thread.Sleep(10);
        if (retries-- < 0)
          break;
      }
      double progress = 0.0;
      Thread.Sleep(100);
      // Polls every 250 ms. A cancel aborts the worker, waits for it to end and throws away any
      // partial result.
      while (worker.IsAlive)
      {
        Thread.Sleep(250);
        if (CYRAREX_ProgressBar.Cancelled)
        {
          worker.Abort();
          worker.Join();
          builtRegions = null;
          siteImprovementLocations = null;
          cancelled = true;
          statusLabel.Text = "";
          statusLabel.Refresh();
          break;
        }
        // Progress is paced by time, not measured from the worker. It rises by 1 per tick to 50,
        // then 0.75 to 75, 0.5 to 90 and 0.1 to 99, then stays there. Just passing 50 takes 51
        // ticks, about 12.75 seconds.
        CYRAREX_ProgressBar.SetProgress((int)progress);
        if (!(progress > 99.0))
        {
          if (progress > 90.0)
            progress += 0.1;
          else if (progress > 75.0)
            progress += 0.5;
          else if (progress > 50.0)
            progress += 0.75;
          else
            progress += 1.0;
        }
      }
      // Whatever the worker left is returned. That is null when it was cancelled or found no
      // regions.
      RegionBuilder result = builtRegions;
      CYRAREX_ProgressBar.Title = string.Empty;
      return result;
    }

    private RegionBuilder BuildRegions(LayerSurfaceCategory surfaceCategory, out bool cancelled)
    {
      return BuildRegionsWithProgress(VceProject, surfaceCategory, out cancelled);
    }

    /// <summary>
    /// Goes through the region tree, filling each region and then its children, so child fills are
    /// drawn over their parents. Regions for which GetRegionColor returns zero get no fill, but
    /// their children are still visited.
    /// </summary>
    private void AddRegionFills(ReadOnlyCollection<Region> regions, byte transparency, IModel3DCompSettings compSettings)
    {
      if (regions == null || regions.Count <= 0)
        return;
      int segments = 64;
      foreach (Region region in regions)
      {
        region.ClearCommonEdgeFlag();
        PolySeg boundary = RegionFlattener.Flatten(region);
        if (boundary != null && GetRegionColor(boundary, out int color) != 0)
        {
          PolySeg linear = boundary.Linearize(compSettings.HorzProximityTolerance, compSettings.VertProximityTolerance, compSettings.MaximumSegmentLength, segments, null, false, 0);
          List<Point3D> points = new List<Point3D>();
          for (var node = linear.FirstNode; node != null; node = node.Next)
            points.Add(node.Point);
          // Turns transparency into alpha: with 64, |255 - 64| / 255 * 255 = 191. The clamp keeps
          // the value in byte range.
          int alpha = (int)(Math.Abs(255.0 - transparency) / 255.0 * 255.0);
          if (alpha > 255)
            alpha = 255;
          fillOverlay.AddPolygon(Brimeto.Vce.Graphics.FillStyle.Solid, color, color, points.ToArray(), points.Count, Convert.ToByte(alpha));
        }
        AddRegionFills(region.ChildRegions(), transparency, compSettings);
      }
    }

    /// <summary>
    /// The colour starts as orange and stays orange whenever no material is found. A material is
    /// looked up only for a positive serial that exists in the project collection. For MiscArea, a
    /// usable first material layer's construction-material colour replaces the material's own
    /// colour.
    /// </summary>
    private ISiteImprovementMaterial GetMaterial(TakeoffSiteImprovement site, out int color)
    {
      color = Color.Orange.ToArgb();
      if (site == null)
        return null;
      ISiteImprovementMaterial material = null;
      Project project = VceProject;
      if (project == null)
        return material;
      SiteImprovementMaterialCollection materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(project);
      if (site.MaterialProperties > 0 && materials.Contains(site.MaterialProperties))
      {
        material = (ISiteImprovementMaterial)materials[site.MaterialProperties];
        color = ((IMaterial)material).Color.ToArgb();
        MiscArea miscArea = material as MiscArea;
        if (miscArea != null && miscArea.MaterialLayers != null && miscArea.MaterialLayers.Length != 0)
        {
          uint layerMaterial = miscArea.MaterialLayers[0].Material;
          if (layerMaterial > 0)
          {
            ConstructionMaterialCollection constructionMaterials = TakeoffSettings.ProvideConstructionMaterialCollection(project);
            if (constructionMaterials.Contains(layerMaterial))
            {
              MaterialBase baseMaterial = constructionMaterials[layerMaterial] as MaterialBase;
              if (baseMaterial != null)
                color = baseMaterial.Color.ToArgb();
            }
          }
        }
      }
      return material;
    }

    /// <summary>
    /// The depth adjustment is stored in meters. It is shown in centimeters when the project
    /// displays meters, and in inches otherwise.
    /// </summary>
    private string FormatDepthAdjustment(TakeoffSiteImprovement site)
    {
      Brimeto.Vce.Units.Linear linear = (Brimeto.Vce.Units.Linear)VceProject.Units.Linear;
      Brimeto.Vce.Units.LinearFormatProperties properties = (Brimeto.Vce.Units.LinearFormatProperties)((IUnitBase)VceProject.Units.Linear).Properties;
      LinearType displayType = linear.DisplayType == LinearType.Meter ? LinearType.Centimeter : LinearType.Inch;
      return "" + linear.Format(LinearType.Meter, site.DepthAdjustment, properties, displayType) + "";
    }

    /// <summary>
    /// The text is built from resource format strings for the checked type. The imperial flag is 1
    /// when the display unit is not meters. In the topsoil case, text is added only when the
    /// material really is TopsoilLandscape.
    /// </summary>
    private string FormatMaterialDescription(ISiteImprovementMaterial material, ILinear linear)
    {
      string format = AssemblyContext.GetResourceString("", true);
      string text = string.Format(format, "", "", "");
      int imperial = ((IUnit<LinearType, double>)linear).DisplayType != LinearType.Meter ? 1 : 0;
      if (miscAreaRadioButton.Checked)
      {
        format = AssemblyContext.GetResourceString("", true);
        text = text + "" + string.Format(format, "" + imperial.ToString() + "");
      }
      else if (topsoilRadioButton.Checked)
      {
        if (material is TopsoilLandscape)
        {
          string separator = "";
          format = AssemblyContext.GetResourceString("", true);
          text = text + "" + string.Format(format, "");
          format = AssemblyContext.GetResourceString("", true);
          text = text + separator + "" + string.Format(format, "", "");
          format = AssemblyContext.GetResourceString("", true);
          text = text + separator + "" + string.Format(format, "", "") + "";
        }
      }
      else if (subgradeRadioButton.Checked)
      {
        format = AssemblyContext.GetResourceString("", true);
        text = text + "" + string.Format(format, "" + imperial.ToString() + "");
      }
      return text;
    }

    /// <summary>
    /// Writes the typed name and the picked location onto the selected site improvement. An empty
    /// name is kept on the site improvement, and the material name is used only in the status line.
    /// Setting both serials to zero detaches the label, so cancel or dispose will no longer delete
    /// it.
    /// </summary>
    private void ApplyName()
    {
      if (siteImprovement == null)
        return;
      string name = nameTextBox.Text;
      siteImprovement.Name = name;
      ISiteImprovementMaterial material = GetMaterial(siteImprovement, out int color);
      if (name.Length <= 0)
        name = ((IMaterial)material).Name;
      siteImprovement.Point0 = locationEdit.Coordinate;
      labelSerial = 0;
      leaderSerial = 0;
      string status = string.Format(AssemblyContext.GetResourceString("", true), name);
      statusLabel.Text = status;
    }

    /// <summary>
    /// A label whose alignment point is undefined is deleted in its own undo step. Otherwise a
    /// leader with no defined point is deleted. Either deletion puts the site improvement's saved
    /// point back. When a label exists, a command end mark is always written, and isUpdating hides
    /// these edits from OnAfterCommand.
    /// </summary>
    private void RemoveUnplacedLabel()
    {
      MText label = GetLabel();
      Project project = VceProject;
      if (project == null)
        return;
      ITransactionControl transactions = project.TransactionManager;
      if (label == null)
        return;
      isUpdating = true;
      try
      {
        Point3D alignment = label.AlignmentPoint;
        if (!alignment.Is2D && !alignment.Is3D)
        {
          transactions.AddBeginMark(CommandGranularity.Step, Command.Caption + "" + AssemblyContext.GetResourceString("", true));
          using (TransactMethodCall transaction = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactions))
          {
            ((IMemberManagement)label.GetSite()).Remove(label.SerialNumber);
            if (siteImprovement != null)
              siteImprovement.Point0 = originalSiteImprovementPoint;
            transaction.Commit();
          }
          transactions.AddEndMark(CommandGranularity.Step);
        }
        else
        {
          Leader leader = GetLeader();
          if (leader != null)
          {
            bool hasDefinedPoint = false;
            foreach (Point3D point in leader.Points)
            {
              if (point.Is2D || point.Is3D)
              {
                hasDefinedPoint = true;
                break;
              }
            }
            if (!hasDefinedPoint)
            {
              transactions.AddBeginMark(CommandGranularity.Step, Command.Caption + "" + AssemblyContext.GetResourceString("", true));
              using (TransactMethodCall transaction = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactions))
              {
                ((IMemberManagement)leader.GetSite()).Remove(leader.SerialNumber);
                if (siteImprovement != null)
                  siteImprovement.Point0 = originalSiteImprovementPoint;
                transaction.Commit();
              }
              transactions.AddEndMark(CommandGranularity.Step);
            }
          }
        }
        transactions.AddEndMark(CommandGranularity.Command);
      }
      finally
      {
        isUpdating = false;
      }
    }

    /// <summary>
    /// Dragging ends first, so the edit is not recorded in dragging mode. After validation,
    /// ApplyName runs as one undo step. The inputs are then reset, with the name advanced when
    /// increment is on, and the regions are redrawn. isUpdating is set only after validation
    /// passes, so a failed Apply leaves it unchanged.
    /// </summary>
    private void Apply()
    {
      EndDragging();
      using (new PostWaitCursor())
      {
        statusLabel.ForeColor = SystemColors.ControlText;
        statusLabel.Text = "";
        statusLabel.Refresh();
        if (!ValidateInput())
          return;
        isUpdating = true;
        ITransactionControl transactions = VceProject.TransactionManager;
        transactions.AddBeginMark(CommandGranularity.Step, Command.Caption + "" + AssemblyContext.GetResourceString("", true));
        using (TransactMethodCall transaction = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactions))
        {
          ApplyName();
          transaction.Commit();
        }
        transactions.AddEndMark(CommandGranularity.Step);
        transactions.AddEndMark(CommandGranularity.Command);
        ShowSiteImprovementInfo(siteImprovement);
        ResetSelection(false, true);
        locationEdit.Clear();
        labelLocationEdit.Clear();
        locationEdit.Focus();
        RemoveOverlay(outlineOverlayId);
        RefreshRegions(category);
        isUpdating = false;
      }
    }

    /// <summary>
    /// Returns false when the coordinate has no dimensions and no point serial number is behind it.
    /// A point taken from a referenced point counts even with an empty coordinate. The event
    /// argument is not read.
    /// </summary>
    private bool HasCoordinate(CoordinateEdit edit, ValueChangedEventArgs e)
    {
      Point3D coordinate;
      if (edit.PointID.Length == 0 && edit.ResultCoordinateSystem == null)
      {
        coordinate = edit.Coordinate;
        if (coordinate.Dimensions == 0)
          return false;
      }
      if (edit.PointSerialNumber == 0)
      {
        coordinate = edit.Coordinate;
        if (coordinate.Dimensions == 0)
          return false;
      }
      return true;
    }

    private void ClearLocationError()
    {
      statusProvider.SetError(locationEdit, string.Empty);
    }

    /// <summary>
    /// Returns true and sets an error when the label location is neither 2D nor 3D. It returns
    /// false and clears the error when a location is given.
    /// </summary>
    private bool ValidateLabelLocation()
    {
      if (!labelLocationEdit.Coordinate.Is2D && !labelLocationEdit.Coordinate.Is3D)
      {
        statusProvider.SetError(labelLocationEdit, AssemblyContext.GetResourceString("", true));
        return true;
      }
      statusProvider.SetError(labelLocationEdit, string.Empty);
      return false;
    }

    /// <summary>
    /// Checks run from cheapest to most costly: first a status message the editor has set, then a
    /// missing coordinate, then the region lookup. The last may build the regions on demand.
    /// </summary>
    private bool ValidateInput()
    {
      ClearLocationError();
      if (locationEdit.StatusMessage != string.Empty)
      {
        locationEdit.Focus();
        return false;
      }
      if (!HasCoordinate(locationEdit, null))
      {
        statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("", true));
        return false;
      }
      Point3D location = locationEdit.Coordinate;
      if (!ValidateLocation(location))
        return false;
      return true;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
      Apply();
    }

    /// <summary>
    /// Any label still referred to by labelSerial is deleted here, placed or not, and the site
    /// improvement's point is put back. Then the command closes.
    /// </summary>
    private void OnCancelClick(object sender, EventArgs e)
    {
      EndDragging();
      MText label = GetLabel();
      Project project = VceProject;
      if (project != null)
      {
        ITransactionControl transactions = project.TransactionManager;
        if (label != null)
        {
          isUpdating = true;
          try
          {
            transactions.AddBeginMark(CommandGranularity.Step, Command.Caption + "" + AssemblyContext.GetResourceString("", true));
            using (TransactMethodCall transaction = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactions))
            {
              ((IMemberManagement)label.GetSite()).Remove(label.SerialNumber);
              if (siteImprovement != null)
                siteImprovement.Point0 = originalSiteImprovementPoint;
              transaction.Commit();
            }
            transactions.AddEndMark(CommandGranularity.Step);
            transactions.AddEndMark(CommandGranularity.Command);
          }
          finally
          {
            isUpdating = false;
          }
        }
      }
      CloseCommand();
    }

    private void RemoveOverlays()
    {
      RemoveOverlay(outlineOverlayId);
      RemoveOverlay(fillOverlayId);
    }

    /// <summary>
    /// Counts world-view members on the category's surface layers that are both IPolyseg and
    /// IInfluenceDTM, and shows the count in the status line. Above 250 the line turns red and a
    /// warning is added: 250 stays normal, 251 turns red. OnTypeChanged uses the result to decide
    /// whether to rebuild.
    /// </summary>
    private int CountBoundaries(LayerSurfaceCategory surfaceCategory)
    {
      Project project = VceProject;
      IMemberManagement members = project.GetMemberContainer(MandatoryContainers.WorldView);
      Dictionary<uint, uint> surfaceLayers = LayerSurface.GetSurfaceLayers(project, surfaceCategory, true);
      int count = 0;
      foreach (ISnapIn snapIn in (System.Collections.IEnumerable)members)
      {
        IViewMember viewMember = snapIn as IViewMember;
        if (viewMember != null && surfaceLayers.ContainsKey(viewMember.Layer) && snapIn is IPolyseg && snapIn is IInfluenceDTM)
          count++;
      }
      string text = string.Format(AssemblyContext.GetResourceString("", true), count);
      if (count > 250)
      {
        statusLabel.ForeColor = Color.Red;
        text = text + "" + AssemblyContext.GetResourceString("", true);
      }
      else
      {
        statusLabel.ForeColor = SystemColors.ControlText;
      }
      statusLabel.Text = text;
      statusLabel.Refresh();
      return count;
    }

    /// <summary>
    /// Draws each region's area boundary, then its children, as polylines in outlineOverlay.
    /// Boundaries that give no points are skipped. The caller must have created outlineOverlay
    /// first.
    /// </summary>
    private void AddRegionOutlines(Project project, int color, ReadOnlyCollection<Region> regions, double thickness)
    {
      foreach (Region region in regions)
      {
        PolySeg area = region.AreaPolyseg();
        IModel3DCompSettings compSettings = Model3DCompSettings.ProvideSettingsObject(project);
        int segments = 64;
        PolySeg linear = area.Linearize(compSettings.HorzProximityTolerance, compSettings.VertProximityTolerance, compSettings.MaximumSegmentLength, segments, null, false, 0);
        List<Point3D> points = new List<Point3D>();
        for (var node = linear.FirstNode; node != null; node = node.Next)
          points.Add(node.Point);
        if (points.Count > 0)
          outlineOverlay.AddPolyline(points.ToArray(), color, EnvironmentGeneral.LineThicknessScale);
        ReadOnlyCollection<Region> children = region.ChildRegions();
        if (children.Count > 0)
          AddRegionOutlines(project, color, children, thickness);
      }
    }

    /// <summary>
    /// Outlines are orange unless the environment's highlight colour is also orange, in which case
    /// red is used, so outlines and highlights never look the same.
    /// </summary>
    private void DrawRegionOutlines()
    {
      RemoveOverlay(outlineOverlayId);
      Project project = VceProject;
      if (regionBuilder == null || project == null)
        return;
      outlineOverlay = new OverlayBag(outlineOverlayId);
      Color color = Color.Orange;
      int argb = color.ToArgb();
      color = EnvironmentGeneral.HighlightColor;
      int highlightArgb = color.ToArgb();
      if (argb == highlightArgb)
      {
        color = Color.Red;
        argb = color.ToArgb();
      }
      AddRegionOutlines(project, argb, regionBuilder.Regions(), EnvironmentGeneral.LineThicknessScale);
      IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
      viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, outlineOverlay);
    }

    /// <summary>
    /// Adds the one region to the current outlineOverlay and shows it again. outlineOverlay is null
    /// until DrawRegionOutlines has run, so that must come first.
    /// </summary>
    private void HighlightRegion(Region region)
    {
      Project project = VceProject;
      if (regionBuilder == null || project == null)
        return;
      Color color = Color.Orange;
      int argb = color.ToArgb();
      color = EnvironmentGeneral.HighlightColor;
      int highlightArgb = color.ToArgb();
      if (argb == highlightArgb)
      {
        color = Color.Red;
        argb = color.ToArgb();
      }
      List<Region> regions = new List<Region>();
      regions.Add(region);
      AddRegionOutlines(project, argb, regions.AsReadOnly(), EnvironmentGeneral.LineThicknessScale * 2.0);
      IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
      viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, outlineOverlay);
    }

    /// <summary>
    /// The old selection is cleared before the lookup, so a failed pick leaves nothing selected.
    /// SISupport needs BuildRegionList before FindSiteI can match the region to its site
    /// improvement, and the type filter is applied last. When the site improvement already has a
    /// name, that name goes into the box and increment is turned off, so the name is not
    /// overwritten on the next apply.
    /// </summary>
    private bool SelectSiteImprovement()
    {
      if (VceProject == null)
        return false;
      Point3D location = locationEdit.Coordinate;
      if (regionBuilder == null)
        return false;
      siteImprovement = null;
      SISupport support = new SISupport(VceProject);
      support.BuildRegionList(regionBuilder);
      Region region = SISupport.FindSurroundingRegion(regionBuilder.Regions(), location);
      siteImprovement = FilterBySelectedType(support.FindSiteI(region));
      if (siteImprovement == null)
      {
        statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("", true));
        return false;
      }
      string name = siteImprovement.Name;
      if (name.Length <= 0)
        name = ((IMaterial)GetMaterial(siteImprovement, out int color)).Name;
      string text = "" + name + "";
      statusLabel.Text = text;
      if (HasName(siteImprovement))
      {
        nameTextBox.Text = siteImprovement.Name;
        if (siteImprovement.Name.Length > 0)
          incrementNameCheckBox.Checked = false;
      }
      nameTextBox.Focus();
      return true;
    }

    private bool HasName(TakeoffSiteImprovement site)
    {
      if (site == null)
        return false;
      if (site.Name.Length > 0)
        return true;
      return false;
    }

    /// <summary>
    /// With increment on, the name advances only when asked, which happens after a successful
    /// Apply. With increment off, the name box is cleared every time.
    /// </summary>
    private void ResetSelection(bool clearStatus, bool incrementName)
    {
      siteImprovement = null;
      if (incrementNameCheckBox.Checked)
      {
        if (incrementName)
          nameTextBox.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(nameTextBox.Text, null);
      }
      else
      {
        nameTextBox.Text = "";
      }
      if (clearStatus)
      {
        statusLabel.Text = "";
        statusLabel.Refresh();
      }
    }

    /// <summary>
    /// Ignored while the panel is updating. A new pick resets the selection without advancing the
    /// name. A pick made by mouse or keyboard, with a name ready and increment on, either moves
    /// focus to the label location when labels are enabled or applies at once, so names can be
    /// given one pick after another. Other picks move focus to the name box.
    /// </summary>
    private void OnLocationValueChanged(object sender, ValueChangedEventArgs e)
    {
      if (isUpdating)
        return;
      ResetSelection(true, false);
      if (!HasCoordinate(locationEdit, e))
      {
        statusProvider.SetError(locationEdit, AssemblyContext.GetResourceString("", true));
        return;
      }
      if (sender == locationEdit)
      {
        if (!SelectSiteImprovement())
          return;
        InputMethod inputMethod = locationEdit.InputMethod;
        if ((inputMethod == InputMethod.Mouse || inputMethod == InputMethod.Keyboard) && nameTextBox.Text.Length > 0 && incrementNameCheckBox.Checked)
        {
          if (createLabelCheckBox.Checked)
          {
            labelLocationEdit.Focus();
            return;
          }
          Apply();
          return;
        }
        nameTextBox.Focus();
      }
    }

    /// <summary>
    /// Dragging ends before the final move, so the move can be recorded as its own undo step. A
    /// mouse or keyboard entry with a name ready and labels enabled applies at once.
    /// </summary>
    private void OnLabelLocationValueChanged(object sender, ValueChangedEventArgs e)
    {
      if (isUpdating)
        return;
      if (!HasCoordinate(labelLocationEdit, e))
      {
        statusProvider.SetError(labelLocationEdit, AssemblyContext.GetResourceString("", true));
        return;
      }
      if (sender == labelLocationEdit)
      {
        Point3D location = labelLocationEdit.Coordinate;
        EndDragging();
        MoveLabel(location, true);
        InputMethod inputMethod = labelLocationEdit.InputMethod;
        if ((inputMethod == InputMethod.Mouse || inputMethod == InputMethod.Keyboard) && nameTextBox.Text.Length > 0 && createLabelCheckBox.Checked)
        {
          Apply();
          return;
        }
        nameTextBox.Focus();
      }
    }

    /// <summary>
    /// All three groups turn the expansion indicator off, so this handler blocks every collapse.
    /// </summary>
    private void OnGroupCollapsing(object sender, CancelableGroupEventArgs e)
    {
      if (!e.Group.SettingsResolved.ShowExpansionIndicator)
        e.Cancel = true;
    }

    /// <summary>
    /// Runs from the CheckedChanged event of each type button. WinForms raises that event for the
    /// button being unchecked and for the one being checked, so switching types runs this twice.
    /// The regions are rebuilt only when matching boundaries exist. The first choice of type turns
    /// on the location and name inputs.
    /// </summary>
    private void OnTypeChanged()
    {
      ClearLocationError();
      if (CountBoundaries(category) > 0)
        RefreshRegions(category);
      else
        RemoveOverlays();
      if (!locationEdit.Enabled)
      {
        locationLabel.Enabled = true;
        locationEdit.Enabled = true;
        nameLabel.Enabled = true;
        nameTextBox.Enabled = true;
      }
      UpdateCaptions(subgradeRadioButton.Checked);
      locationEdit.Focus();
    }

    private void OnMiscAreaCheckedChanged(object sender, EventArgs e)
    {
      OnTypeChanged();
    }

    private void OnTopsoilCheckedChanged(object sender, EventArgs e)
    {
      OnTypeChanged();
    }

    private void OnSubgradeCheckedChanged(object sender, EventArgs e)
    {
      OnTypeChanged();
    }

    /// <summary>
    /// The layer, text style and label-location inputs follow the create-label checkbox.
    /// </summary>
    private void UpdateLabelControls()
    {
      bool enabled = createLabelCheckBox.Checked;
      layerLabel.Enabled = enabled;
      layerControl.Enabled = enabled;
      textStyleLabel.Enabled = enabled;
      textStyleControl.Enabled = enabled;
      labelLocationLabel.Enabled = enabled;
      labelLocationEdit.Enabled = enabled;
    }

    private void OnCreateLabelCheckedChanged(object sender, EventArgs e)
    {
      UpdateLabelControls();
    }

    private void OnEndDragging(object sender, EventArgs e)
    {
      EndDragging();
    }

    /// <summary>
    /// With recordUndo, the move is one undo step, and the leader's last point follows the label
    /// when it matched the label's old point or both were undefined. For example, leader points
    /// [P1, P2] with the label at P2, moved to Q, become [P1, Q]. Drag moves skip the transaction
    /// and the undefined case, and they add the leader to the graphics cache of the nearest view
    /// site, either the label's own site or that site's parent.
    /// </summary>
    private void MoveLabel(Point3D location, bool recordUndo)
    {
      MText label = GetLabel();
      if (label == null)
        return;
      UIProject project = BrimetoOffice.TheOffice.CurrentProject;
      if (project == null)
        return;
      Point3D previous = label.Point0;
      if (recordUndo)
      {
        ITransactionControl transactions = project.VceCoreProject.TransactionManager;
        transactions.AddBeginMark(CommandGranularity.Step, Command.Caption + "" + AssemblyContext.GetResourceString("", true));
        using (TransactMethodCall transaction = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactions))
        {
          label.Point0 = location;
          Leader leader = GetLeader();
          if (leader != null && leader.Points.Count > 1)
          {
            Point3D last = leader.Points[leader.Points.Count - 1];
            if (Point3D.IsDuplicate2D(ref last, ref previous) || (last.IsUndefined && previous.IsUndefined))
            {
              List<Point3D> points = new List<Point3D>(leader.Points);
              points[points.Count - 1] = location;
              leader.Points = points;
            }
          }
          transaction.Commit();
        }
        transactions.AddEndMark(CommandGranularity.Step);
        return;
      }
      label.Point0 = location;
      Leader dragLeader = GetLeader();
      if (dragLeader == null)
        return;
      if (dragLeader.Points.Count > 1)
      {
        Point3D last = dragLeader.Points[dragLeader.Points.Count - 1];
        if (Point3D.IsDuplicate2D(ref last, ref previous))
        {
          List<Point3D> points = new List<Point3D>(dragLeader.Points);
          points[points.Count - 1] = location;
          dragLeader.Points = points;
        }
      }
      ISnapIn site = (ISnapIn)label.GetSite();
      IViewSite viewSite = null;
      if (site is IViewSite)
      {
        viewSite = (IViewSite)site;
      }
      else
      {
        site = (ISnapIn)((IProjectEntity)site).GetSite();
        if (site is IViewSite)
          viewSite = (IViewSite)site;
      }
      if (viewSite != null)
        viewSite.AddToGraphicsCache(dragLeader.SerialNumber);
    }

    /// <summary>
    /// Null when no project is open, when no label serial is held, or when the serial no longer
    /// resolves to an MText.
    /// </summary>
    private MText GetLabel()
    {
      UIProject project = BrimetoOffice.TheOffice.CurrentProject;
      if (project == null || labelSerial == 0)
        return null;
      return project.VceCoreProject.Concordance.Lookup(labelSerial) as MText;
    }

    /// <summary>
    /// Sets leaderSerial to the leader linked to the current label, or to zero when there is no
    /// label or no linked leader.
    /// </summary>
    private void FindLeader()
    {
      if (labelSerial != 0)
      {
        Leader leader = Leader.GetRelatedLeader(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, labelSerial);
        if (leader != null)
        {
          leaderSerial = leader.SerialNumber;
          return;
        }
      }
      leaderSerial = 0;
    }

    private Leader GetLeader()
    {
      UIProject project = BrimetoOffice.TheOffice.CurrentProject;
      if (project == null || leaderSerial == 0)
        return null;
      return project.VceCoreProject.Concordance.Lookup(leaderSerial) as Leader;
    }

    /// <summary>
    /// Starts dragging mode at most once, and never while another command is running.
    /// </summary>
    private void BeginDragging()
    {
      if (!isDragging && !otherCommandRunning)
      {
        SetDraggingMode(DraggingMode.Begin);
        isDragging = true;
      }
    }

    /// <summary>
    /// After dragging mode ends, the project is recalculated with OnEntityEdited unsubscribed.
    /// Otherwise edits from the recalculation would set modelChanged and force a region rebuild.
    /// </summary>
    private void EndDragging()
    {
      if (isDragging)
      {
        SetDraggingMode(DraggingMode.End);
        isDragging = false;
        UnsubscribeEntityEdited();
        BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Calculate(false);
        SubscribeEntityEdited();
      }
    }

    private void SetDraggingMode(DraggingMode mode)
    {
      if (BrimetoOffice.TheOffice.CurrentProject != null && BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager != null)
        BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager.DraggingControl(mode);
    }

    /// <summary>
    /// Acts only while dragging. Repeat events at the same pixel in the same view are skipped, as
    /// are views whose coordinate system differs from the editor's result system. The view's cache
    /// is paused during the move and put back to its earlier state even if the move throws, and the
    /// view is refreshed afterward.
    /// </summary>
    private void OnLabelLocationMouseMove(IViewSupportsCursor view, IMouseEventArgsAdapter e)
    {
      if (!isDragging)
        return;
      if (lastMouseView == view && lastMousePosition.X == e.X && lastMousePosition.Y == e.Y)
        return;
      ViewBase viewBase = view as ViewBase;
      if (viewBase == null)
        return;
      ISpacialContainer container = ((IRenderedModel)view).ViewContainer as ISpacialContainer;
      if (container != null && labelLocationEdit.ResultCoordinateSystem != null && container.CoordinateSystemDefinition.ContainerSerial != labelLocationEdit.ResultCoordinateSystem.ContainerSerial)
        return;
      bool cachePaused = viewBase.CachePaused;
      viewBase.CachePaused = true;
      try
      {
        SetDraggingMode(DraggingMode.Drag);
        Point3D location = viewBase.ConvertPageToProject(new Point3D(e.X, e.Y));
        MoveLabel(location, false);
      }
      finally
      {
        viewBase.CachePaused = cachePaused;
      }
      viewBase.Refresh();
      lastMouseView = view;
      lastMousePosition.X = e.X;
      lastMousePosition.Y = e.Y;
    }

    /// <summary>
    /// Moves the label, and its leader if there is one, to the chosen layer in one undo step, and
    /// saves the layer for next time. Changes made while the panel is updating or another command
    /// is running are ignored.
    /// </summary>
    private void OnLayerChanged(object sender, ValueChangedEventArgs e)
    {
      if (isUpdating || otherCommandRunning)
        return;
      MText label = GetLabel();
      if (label == null)
        return;
      Project project = VceProject;
      if (project == null)
        return;
      ITransactionControl transactions = project.TransactionManager;
      transactions.AddBeginMark(CommandGranularity.Step, AssemblyContext.GetResourceString("", true));
      using (TransactMethodCall transaction = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactions))
      {
        label.Layer = layerControl.SelectedSerialNumber();
        Leader leader = GetLeader();
        if (leader != null)
          leader.Layer = label.Layer;
        settings.SetUInt32("", layerControl.SelectedSerialNumber());
        transaction.Commit();
      }
      transactions.AddEndMark(CommandGranularity.Step);
    }

    /// <summary>
    /// After the new text style serial is set, the label's text properties are reset from that
    /// style, so the label matches it. The choice is saved in settings inside the same undo step.
    /// </summary>
    private void OnTextStyleChanged(object sender, ValueChangedEventArgs e)
    {
      if (isUpdating || otherCommandRunning)
        return;
      MText label = GetLabel();
      if (label == null)
        return;
      Project project = VceProject;
      if (project == null)
        return;
      ITransactionControl transactions = project.TransactionManager;
      transactions.AddBeginMark(CommandGranularity.Step, AssemblyContext.GetResourceString("", true));
      using (TransactMethodCall transaction = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactions))
      {
        label.TextStyleSerial = textStyleControl.SelectedSerialNumber();
        CADWrapperHelper.SetTextPropertiesFromTextStyle(project, label);
        settings.SetUInt32("", textStyleControl.SelectedSerialNumber());
        transaction.Commit();
      }
      transactions.AddEndMark(CommandGranularity.Step);
    }
  }
}
