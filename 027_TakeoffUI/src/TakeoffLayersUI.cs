/*
 * Sorts the open project's layers into six tabbed checkbox lists by surface category, and lets the
 * user act on the checked layers: move them to another category, flag them as subgrade or custom
 * surface boundary, open a site improvement dialog, select every member on a list's layers, or
 * delete the unused layers. Refresh rebuilds every list from the project's layer container,
 * classifying each layer through MapLayers.GetSurfaceCategory and picking its icon with
 * GetTableImageIndex. Model events trigger Refresh only while this pane is the top command. The
 * constructor opens a document-level transaction mark that Dispose closes, and each edit is
 * wrapped in its own window-level mark with a TransactMethodCall. Two flags, m_Refresh and
 * m_updatingCheckBoxes, keep event handlers from reacting to check changes made by the code
 * itself.
 */
namespace Takeoff.UI;

using Layer = Brimeto.Vce.Core.Components.Layer;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

public partial class TakeoffLayersUI : CommandUI {
	/// <summary>
	/// Each value equals a tab's position in ultraTabPageControl1.Tabs, which are added in this
	/// order. GetSurfaceCategory and GetCurrentListView switch on the same integers, so reordering
	/// the tabs means changing all three. Index 5 is the landscape tab and maps to
	/// LayerSurfaceCategory.Utility.
	/// </summary>
	public enum LayerTabIndex {
		Original = 0,
		Design = 1,
		Other = 2,
		Unused = 3,
		Unknown = 4,
		Utility = 5
	}

	/// <summary>
	/// These are indexes into image_list, which holds 39 images (0 to 38). GetTableImageIndex
	/// returns one of them per layer. "Change" variants are used when the subgrade attribute is
	/// true, and "Bound" variants when the surface boundary attribute is true.
	/// </summary>
	private const int ImageVolume = 8;
	private const int ImageArea = 9;
	private const int ImageLinear = 10;
	private const int ImageCount = 11;
	private const int ImageSilent = 12;
	private const int ImageSilentChange = 17;
	private const int ImageAreaChange = 18;
	private const int ImageCountChange = 19;
	private const int ImageLinearChange = 20;
	private const int ImageVolumeChange = 21;
	private const int ImageOtherBound = 29;
	private const int ImageOtherBoundChange = 30;
	private const int ImageAreaBoundChange = 31;
	private const int ImageAreaBound = 32;
	private const int ImageLinearBoundChange = 33;
	private const int ImageLinearBound = 34;
	private const int ImageVolumeBoundChange = 35;
	private const int ImageVolumeBound = 36;
	private const int ImageCountBoundChange = 37;
	private const int ImageCountBound = 38;

	private StatusProvider m_statusProvider;
	private IContainer components;
	private UltraExplorerBar m_explorerBar;
	private UltraExplorerBarContainerControl m_explorerBarContainer;
	private Label m_lblMoveTo;
	private ComboBox comboBox1;
	private Button m_btnSiteImprovement;
	private UltraTabControl ultraTabPageControl1;
	private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
	private UltraTabPageControl m_tabOriginal;
	private Button m_btnSelectOriginal;
	private UltraTabPageControl m_tabDesign;
	private Button m_btnSelectDesign;
	private UltraTabPageControl m_tabOther;
	private Button m_btnSelectOther;
	private UltraTabPageControl m_tabUnused;
	private Button m_btnSelectUnused;
	private Button m_btnRemoveUnused;
	private UltraTabPageControl m_tabUnknown;
	private Button m_btnSelectUnknown;
	private Label m_lblNote1;
	private Label m_lblNote2;
	private IndependentZHelpProvider m_ipHelpProvider1;
	private TableLayoutPanel m_tlpMoveTo;
	private Button m_btnMove;
	private ListView lvOrig;
	private ListView lvDesign;
	private ListView lvUnknown;
	private ListView lvOth;
	private ListView lvUnused;
	private UltraTabPageControl m_tabLandscape;
	private ListView lvLandscape;
	private Button m_btnSelectLandscape;
	private CheckBox m_ckSelectedTopSoil;
	private GroupBox m_grpSiteImprovement;
	private ExplorerBarStretchGroupHelper m_stretchHelper;
	/// <summary>
	/// Its user selection event assigns the layer of the picked member to the active tab's
	/// category.
	/// </summary>
	Brimeto.Vce.UI.Controls.EntitySelectionPolicy m_entityPolicy;
	private ButtonTool m_btnManageLayers;
	private ButtonTool m_btnEditLayerDetails;
	private ButtonTool m_btnTakeoffSettings;
	/// <summary>
	/// This is true while Refresh rebuilds the lists, while RemoveUnusedLayer deletes, and between
	/// the command started and ended handlers. The ItemChecked and entity handlers do nothing while
	/// it is set.
	/// </summary>
	bool m_Refresh;
	private ImageList image_list;
	private CheckBox m_ckCustomSurfaceBoundry;
	private GroupBox m_grpSurfaceBoundary;
	/// <summary>
	/// This is set while SetLayerButtons writes the two check boxes, so their CheckedChanged
	/// handlers do not write the displayed state back onto the layers.
	/// </summary>
	bool m_updatingCheckBoxes;

	/// <summary>
	/// Builds three toolbar buttons from commands looked up by name in the command processor,
	/// borrowing each one's caption and small image. It hooks TopCommandChanged (unhooked in
	/// Dispose), creates the selection policy, creates the takeoff surfaces and opens the command's
	/// transaction mark.
	/// </summary>
	public TakeoffLayersUI(ICommand cmd)
		: base(cmd)
	{
		InitializeComponent();
		IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
		m_btnManageLayers = new ButtonTool(Command.Key + "_ManageLayers");
		ICommand toolCommand = (ICommand)commandProcessor.CommandList["Layer Manager"];
		m_btnManageLayers.SharedProps.Caption = toolCommand.CleanCaption();
		m_btnManageLayers.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
		m_btnEditLayerDetails = new ButtonTool(Command.Key + "_EditLayerDetails");
		toolCommand = (ICommand)commandProcessor.CommandList["Edit Layer Details"];
		m_btnEditLayerDetails.SharedProps.Caption = toolCommand.CleanCaption();
		m_btnEditLayerDetails.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
		m_btnTakeoffSettings = new ButtonTool(Command.Key + "_TakeoffSettings");
		toolCommand = (ICommand)commandProcessor.CommandList["Takeoff Settings"];
		m_btnTakeoffSettings.SharedProps.Caption = toolCommand.CleanCaption();
		m_btnTakeoffSettings.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
		// ToolClick tells the three tools apart by these keys; prefixing Command.Key keeps them
		// distinct per command.
		Command.InternalTools = new ToolBase[3] { m_btnManageLayers, m_btnEditLayerDetails, m_btnTakeoffSettings };
		BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += TopCommandChanged;
		m_entityPolicy = new EntitySelectionPolicy(null, null, null);
		m_entityPolicy.UserSelectionEvent += MemberSelectionPolicyHandleSelection;

		// One DPI-adjusted copy is shared by all six lists, so an index from GetTableImageIndex
		// shows the same icon wherever the item lands after a move.
		ImageList adjustedImageList = CommandPaneFrame.GetImageListAdjustedForDPI(image_list, AutoScaleDimensions.Height);
		lvOrig.SmallImageList = adjustedImageList;
		lvDesign.SmallImageList = adjustedImageList;
		lvUnknown.SmallImageList = adjustedImageList;
		lvOth.SmallImageList = adjustedImageList;
		lvLandscape.SmallImageList = adjustedImageList;
		lvUnused.SmallImageList = adjustedImageList;
		m_stretchHelper = new ExplorerBarStretchGroupHelper(this, m_explorerBar, m_explorerBar.Groups["grpLayers"].Container.Height, "grpLayers", null);
		new TakeoffSurface(p_).CreateSurfaces();
		// The document-level begin mark opened here is closed by EndCommandTransaction from
		// Dispose, so the whole life of the pane sits inside one transaction span.
		BeginCommandTransaction();
	}
	/// <summary>
	/// Returns the current project's core project, or null when no project is open. It is evaluated
	/// again on every access, so it follows project changes. Refresh returns early on null; the
	/// other members assume a project is open.
	/// </summary>
	private Brimeto.Vce.Core.Components.Project p_ => ((BrimetoOffice.TheOffice.CurrentProject == null) ? null : BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		m_statusProvider.SetError(ultraTabPageControl1, "");
		Refresh();
		// For example, a project whose layers all classify as Unknown opens on the Unknown tab
		// instead of an empty Original tab.
		if (lvOrig.Items.Count == 0 && lvDesign.Items.Count == 0)
		{
			UltraTab selectedTab = ultraTabPageControl1.Tabs[(int)LayerTabIndex.Unknown];
			ultraTabPageControl1.SelectedTab = selectedTab;
		}
		if (!DesignMode)
		{
			m_ipHelpProvider1.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
		}
		m_ipHelpProvider1.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
		m_ipHelpProvider1.SetHelpKeyword(this, "TAKEOFF_LAYERS");
	}

	/// <summary>
	/// Releases everything in the reverse of the constructor's setup, including the document-level
	/// transaction mark.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= TopCommandChanged;
			m_entityPolicy.UserSelectionEvent -= MemberSelectionPolicyHandleSelection;
			UnhookProjectEvents();
			EndCommandTransaction();
			if (components != null)
			{
				components.Dispose();
			}
			m_entityPolicy?.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Dispatches clicks on the three toolbar tools created in the constructor, comparing keys; any
	/// other key is ignored.
	/// </summary>
	internal void ToolClick(ToolClickEventArgs a)
	{
		// Was the Manage Layers button pressed?
		if (a.Tool.Key == m_btnManageLayers.Key)
		{
			LayerManagerCmd.RunThisCmd();
		}
		// Was the Edit Layer Details button pressed?
		else if (a.Tool.Key == m_btnEditLayerDetails.Key)
		{
			(BrimetoOffice.TheOffice.CommandProcessor as IExecuteCommandProcessor).ExecuteCommand("Edit Layer Details", Array.Empty<Object>());
		}
		// Was the Takeoff Settings button pressed?
		else if (a.Tool.Key == m_btnTakeoffSettings.Key)
		{
			(BrimetoOffice.TheOffice.CommandProcessor as IExecuteCommandProcessor).ExecuteCommand("Takeoff Settings", Array.Empty<Object>());
		}
	}

	/// <summary>
	/// Model events are received only while this command is on top. Becoming top again refreshes
	/// the lists so that layer changes made by other commands in the meantime show up.
	/// </summary>
	private void TopCommandChanged()
	{
		if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
		{
			HookProjectEvents();
			Refresh();
		}
		else
		{
			UnhookProjectEvents();
		}
	}

	// The layer lists follow the layers added, changed and removed while the panel is the top command.
	private void HookProjectEvents()
	{
		// Removing a delegate that is not subscribed is a no-op in C#. Unhooking first therefore
		// keeps repeated TopCommandChanged calls from subscribing the handlers twice.
		UnhookProjectEvents();
		ModelEvents.EntityAdded += OnEntityAdded;
		ModelEvents.EntityEdited += OnEntityChanged;
		ModelEvents.EntityDeleting += OnEntityRemoved;
	}

	private void UnhookProjectEvents()
	{
		ModelEvents.EntityAdded -= OnEntityAdded;
		ModelEvents.EntityEdited -= OnEntityChanged;
		ModelEvents.EntityDeleting -= OnEntityRemoved;
	}

	/// <summary>
	/// While a command runs, the entity handlers skip their per-layer refreshes.
	/// </summary>
	private void OnCommandStartedEvent(object sender, UIEventArgs e)
	{
		m_Refresh = true;
	}

	private void OnCommandEndedEvent(object sender, UIEventArgs e)
	{
		// The flag is cleared before calling Refresh, which returns early on the project check
		// rather than on this flag. One rebuild therefore catches up on everything the command
		// changed.
		m_Refresh = false;
		Refresh();
	}

	/// <summary>
	/// This handler and the removed and changed handlers below share one rule: rebuild only when
	/// the entity resolves to a Layer in a core project and no bulk change is under way.
	/// </summary>
	private void OnEntityAdded(object sender, EntityEventArgs e)
	{
		Brimeto.Vce.Core.Components.Project project = e.Project as Brimeto.Vce.Core.Components.Project;
		if (project == null)
		{
			return;
		}
		if (project.Concordance.Lookup(e.EntitySerialNumber) is Layer && !m_Refresh)
		{
			Refresh();
		}
	}

	private void OnEntityRemoved(object sender, EntityEventArgs e)
	{
		Brimeto.Vce.Core.Components.Project project = e.Project as Brimeto.Vce.Core.Components.Project;
		if (project == null)
		{
			return;
		}
		if (project.Concordance.Lookup(e.EntitySerialNumber) is Layer && !m_Refresh)
		{
			Refresh();
		}
	}

	private void OnEntityChanged(object sender, EntityEventArgs e)
	{
		Brimeto.Vce.Core.Components.Project project = e.Project as Brimeto.Vce.Core.Components.Project;
		if (project == null)
		{
			return;
		}
		if (project.Concordance.Lookup(e.EntitySerialNumber) is Layer && !m_Refresh)
		{
			Refresh();
		}
	}

	/// <summary>
	/// Designer layout code. It wires each list's ItemChecked and Leave events to its own handler
	/// and each select button to a SelectItem wrapper. It adds the six tabs in LayerTabIndex order
	/// and loads the 39-image list from resources.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(TakeoffLayersUI));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		UltraTab ultraTab1 = new UltraTab();
		UltraTab ultraTab2 = new UltraTab();
		UltraTab ultraTab3 = new UltraTab();
		UltraTab ultraTab4 = new UltraTab();
		UltraTab ultraTab5 = new UltraTab();
		UltraTab ultraTab6 = new UltraTab();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
		m_tabOriginal = new UltraTabPageControl();
		lvOrig = new ListView();
		m_btnSelectOriginal = new Button();
		m_tabDesign = new UltraTabPageControl();
		lvDesign = new ListView();
		m_btnSelectDesign = new Button();
		m_tabOther = new UltraTabPageControl();
		lvOth = new ListView();
		m_btnSelectOther = new Button();
		m_tabUnused = new UltraTabPageControl();
		lvUnused = new ListView();
		m_btnSelectUnused = new Button();
		m_btnRemoveUnused = new Button();
		m_tabUnknown = new UltraTabPageControl();
		lvUnknown = new ListView();
		m_btnSelectUnknown = new Button();
		m_tabLandscape = new UltraTabPageControl();
		lvLandscape = new ListView();
		m_btnSelectLandscape = new Button();
		m_explorerBarContainer = new UltraExplorerBarContainerControl();
		ultraTabPageControl1 = new UltraTabControl();
		ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
		m_lblNote2 = new Label();
		m_lblNote1 = new Label();
		m_lblMoveTo = new Label();
		m_tlpMoveTo = new TableLayoutPanel();
		m_btnMove = new Button();
		comboBox1 = new ComboBox();
		m_grpSiteImprovement = new GroupBox();
		m_btnSiteImprovement = new Button();
		m_ckSelectedTopSoil = new CheckBox();
		m_grpSurfaceBoundary = new GroupBox();
		m_ckCustomSurfaceBoundry = new CheckBox();
		m_statusProvider = new StatusProvider(components);
		m_explorerBar = new UltraExplorerBar();
		m_ipHelpProvider1 = new IndependentZHelpProvider();
		image_list = new ImageList(components);
		ButtonPanel.SuspendLayout();
		m_tabOriginal.SuspendLayout();
		m_tabDesign.SuspendLayout();
		m_tabOther.SuspendLayout();
		m_tabUnused.SuspendLayout();
		m_tabUnknown.SuspendLayout();
		m_tabLandscape.SuspendLayout();
		m_explorerBarContainer.SuspendLayout();
		((ISupportInitialize)ultraTabPageControl1).BeginInit();
		ultraTabPageControl1.SuspendLayout();
		m_tlpMoveTo.SuspendLayout();
		m_grpSiteImprovement.SuspendLayout();
		m_grpSurfaceBoundary.SuspendLayout();
		((ISupportInitialize)m_explorerBar).BeginInit();
		m_explorerBar.SuspendLayout();
		SuspendLayout();
		//
		// ButtonPanel
		//
		resources.ApplyResources(ButtonPanel, "ButtonPanel");
		m_ipHelpProvider1.SetShowHelp(ButtonPanel, (bool)resources.GetObject("ButtonPanel.ShowHelp"));
		//
		// Cancel
		//
		resources.ApplyResources(Cancel, "Cancel");
		m_ipHelpProvider1.SetShowHelp(Cancel, (bool)resources.GetObject("Cancel.ShowHelp"));
		Cancel.Click += Cancel_Click;
		//
		// Ok
		//
		resources.ApplyResources(Ok, "Ok");
		m_ipHelpProvider1.SetShowHelp(Ok, (bool)resources.GetObject("Ok.ShowHelp"));
		//
		// m_tabOriginal
		//
		m_tabOriginal.Controls.Add(lvOrig);
		m_tabOriginal.Controls.Add(m_btnSelectOriginal);
		resources.ApplyResources(m_tabOriginal, "m_tabOriginal");
		m_tabOriginal.Name = "m_tabOriginal";
		m_ipHelpProvider1.SetShowHelp(m_tabOriginal, (bool)resources.GetObject("m_tabOriginal.ShowHelp"));
		//
		// lvOrig
		//
		resources.ApplyResources(lvOrig, "lvOrig");
		lvOrig.CheckBoxes = true;
		lvOrig.HideSelection = false;
		lvOrig.Name = "lvOrig";
		lvOrig.Sorting = SortOrder.Ascending;
		lvOrig.UseCompatibleStateImageBehavior = false;
		lvOrig.View = View.List;
		lvOrig.ItemChecked += ListView1_ItemChecked;
		lvOrig.Leave += ListView1_Leave;
		//
		// m_btnSelectOriginal
		//
		resources.ApplyResources(m_btnSelectOriginal, "m_btnSelectOriginal");
		m_btnSelectOriginal.Name = "m_btnSelectOriginal";
		m_ipHelpProvider1.SetShowHelp(m_btnSelectOriginal, (bool)resources.GetObject("m_btnSelectOriginal.ShowHelp"));
		m_btnSelectOriginal.UseVisualStyleBackColor = true;
		m_btnSelectOriginal.Click += OriginalLayersView_Select;
		//
		// m_tabDesign
		//
		m_tabDesign.Controls.Add(lvDesign);
		m_tabDesign.Controls.Add(m_btnSelectDesign);
		resources.ApplyResources(m_tabDesign, "m_tabDesign");
		m_tabDesign.Name = "m_tabDesign";
		m_ipHelpProvider1.SetShowHelp(m_tabDesign, (bool)resources.GetObject("m_tabDesign.ShowHelp"));
		//
		// lvDesign
		//
		resources.ApplyResources(lvDesign, "lvDesign");
		lvDesign.CheckBoxes = true;
		lvDesign.HideSelection = false;
		lvDesign.Name = "lvDesign";
		m_ipHelpProvider1.SetShowHelp(lvDesign, (bool)resources.GetObject("lvDesign.ShowHelp"));
		lvDesign.Sorting = SortOrder.Ascending;
		lvDesign.UseCompatibleStateImageBehavior = false;
		lvDesign.View = View.List;
		lvDesign.ItemChecked += ListView2_ItemChecked;
		lvDesign.Leave += ListView2_Leave;
		//
		// m_btnSelectDesign
		//
		resources.ApplyResources(m_btnSelectDesign, "m_btnSelectDesign");
		m_btnSelectDesign.Name = "m_btnSelectDesign";
		m_ipHelpProvider1.SetShowHelp(m_btnSelectDesign, (bool)resources.GetObject("m_btnSelectDesign.ShowHelp"));
		m_btnSelectDesign.UseVisualStyleBackColor = true;
		m_btnSelectDesign.Click += DesignLayersView_Select;
		//
		// m_tabOther
		//
		m_tabOther.Controls.Add(lvOth);
		m_tabOther.Controls.Add(m_btnSelectOther);
		resources.ApplyResources(m_tabOther, "m_tabOther");
		m_tabOther.Name = "m_tabOther";
		m_ipHelpProvider1.SetShowHelp(m_tabOther, (bool)resources.GetObject("m_tabOther.ShowHelp"));
		//
		// lvOth
		//
		resources.ApplyResources(lvOth, "lvOth");
		lvOth.CheckBoxes = true;
		lvOth.HideSelection = false;
		lvOth.Name = "lvOth";
		m_ipHelpProvider1.SetShowHelp(lvOth, (bool)resources.GetObject("lvOth.ShowHelp"));
		lvOth.Sorting = SortOrder.Ascending;
		lvOth.UseCompatibleStateImageBehavior = false;
		lvOth.View = View.List;
		lvOth.ItemChecked += ListView3_ItemChecked;
		lvOth.Leave += ListView3_Leave;
		//
		// m_btnSelectOther
		//
		resources.ApplyResources(m_btnSelectOther, "m_btnSelectOther");
		m_btnSelectOther.Name = "m_btnSelectOther";
		m_ipHelpProvider1.SetShowHelp(m_btnSelectOther, (bool)resources.GetObject("m_btnSelectOther.ShowHelp"));
		m_btnSelectOther.UseVisualStyleBackColor = true;
		m_btnSelectOther.Click += OtherLayersView_Select;
		//
		// m_tabUnused
		//
		m_tabUnused.Controls.Add(lvUnused);
		m_tabUnused.Controls.Add(m_btnSelectUnused);
		m_tabUnused.Controls.Add(m_btnRemoveUnused);
		resources.ApplyResources(m_tabUnused, "m_tabUnused");
		m_tabUnused.Name = "m_tabUnused";
		m_ipHelpProvider1.SetShowHelp(m_tabUnused, (bool)resources.GetObject("m_tabUnused.ShowHelp"));
		//
		// lvUnused
		//
		resources.ApplyResources(lvUnused, "lvUnused");
		lvUnused.CheckBoxes = true;
		lvUnused.HideSelection = false;
		lvUnused.Name = "lvUnused";
		m_ipHelpProvider1.SetShowHelp(lvUnused, (bool)resources.GetObject("lvUnused.ShowHelp"));
		lvUnused.Sorting = SortOrder.Ascending;
		lvUnused.UseCompatibleStateImageBehavior = false;
		lvUnused.View = View.List;
		lvUnused.ItemChecked += ListView4_ItemChecked;
		lvUnused.Leave += ListView4_Leave;
		//
		// m_btnSelectUnused
		//
		resources.ApplyResources(m_btnSelectUnused, "m_btnSelectUnused");
		m_btnSelectUnused.Name = "m_btnSelectUnused";
		m_ipHelpProvider1.SetShowHelp(m_btnSelectUnused, (bool)resources.GetObject("m_btnSelectUnused.ShowHelp"));
		m_btnSelectUnused.UseVisualStyleBackColor = true;
		m_btnSelectUnused.Click += UnusedLayersView_Select;
		//
		// m_btnRemoveUnused
		//
		resources.ApplyResources(m_btnRemoveUnused, "m_btnRemoveUnused");
		m_btnRemoveUnused.Name = "m_btnRemoveUnused";
		m_ipHelpProvider1.SetShowHelp(m_btnRemoveUnused, (bool)resources.GetObject("m_btnRemoveUnused.ShowHelp"));
		m_btnRemoveUnused.UseVisualStyleBackColor = true;
		m_btnRemoveUnused.Click += RemoveUnused_Click;
		//
		// m_tabUnknown
		//
		m_tabUnknown.Controls.Add(lvUnknown);
		m_tabUnknown.Controls.Add(m_btnSelectUnknown);
		resources.ApplyResources(m_tabUnknown, "m_tabUnknown");
		m_tabUnknown.Name = "m_tabUnknown";
		m_ipHelpProvider1.SetShowHelp(m_tabUnknown, (bool)resources.GetObject("m_tabUnknown.ShowHelp"));
		//
		// lvUnknown
		//
		resources.ApplyResources(lvUnknown, "lvUnknown");
		lvUnknown.CheckBoxes = true;
		lvUnknown.HideSelection = false;
		lvUnknown.Name = "lvUnknown";
		m_ipHelpProvider1.SetShowHelp(lvUnknown, (bool)resources.GetObject("lvUnknown.ShowHelp"));
		lvUnknown.Sorting = SortOrder.Ascending;
		lvUnknown.UseCompatibleStateImageBehavior = false;
		lvUnknown.View = View.List;
		lvUnknown.ItemChecked += ListView5_ItemChecked;
		lvUnknown.Leave += ListView5_Leave;
		//
		// m_btnSelectUnknown
		//
		resources.ApplyResources(m_btnSelectUnknown, "m_btnSelectUnknown");
		m_btnSelectUnknown.Name = "m_btnSelectUnknown";
		m_ipHelpProvider1.SetShowHelp(m_btnSelectUnknown, (bool)resources.GetObject("m_btnSelectUnknown.ShowHelp"));
		m_btnSelectUnknown.UseVisualStyleBackColor = true;
		m_btnSelectUnknown.Click += UnknownView_Select;
		//
		// m_tabLandscape
		//
		m_tabLandscape.Controls.Add(lvLandscape);
		m_tabLandscape.Controls.Add(m_btnSelectLandscape);
		resources.ApplyResources(m_tabLandscape, "m_tabLandscape");
		m_tabLandscape.Name = "m_tabLandscape";
		//
		// lvLandscape
		//
		resources.ApplyResources(lvLandscape, "lvLandscape");
		lvLandscape.CheckBoxes = true;
		lvLandscape.HideSelection = false;
		lvLandscape.Name = "lvLandscape";
		m_ipHelpProvider1.SetShowHelp(lvLandscape, (bool)resources.GetObject("lvLandscape.ShowHelp"));
		lvLandscape.Sorting = SortOrder.Ascending;
		lvLandscape.UseCompatibleStateImageBehavior = false;
		lvLandscape.View = View.List;
		lvLandscape.ItemChecked += ListView6_ItemChecked;
		lvLandscape.Leave += ListView6_Leave;
		//
		// m_btnSelectLandscape
		//
		resources.ApplyResources(m_btnSelectLandscape, "m_btnSelectLandscape");
		m_btnSelectLandscape.Name = "m_btnSelectLandscape";
		m_ipHelpProvider1.SetShowHelp(m_btnSelectLandscape, (bool)resources.GetObject("m_btnSelectLandscape.ShowHelp"));
		m_btnSelectLandscape.UseVisualStyleBackColor = true;
		m_btnSelectLandscape.Click += LandscapeView_Select;
		//
		// m_explorerBarContainer
		//
		m_explorerBarContainer.Controls.Add(ultraTabPageControl1);
		m_explorerBarContainer.Controls.Add(m_lblNote2);
		m_explorerBarContainer.Controls.Add(m_lblNote1);
		m_explorerBarContainer.Controls.Add(m_lblMoveTo);
		m_explorerBarContainer.Controls.Add(m_tlpMoveTo);
		m_explorerBarContainer.Controls.Add(m_grpSiteImprovement);
		m_explorerBarContainer.Controls.Add(m_grpSurfaceBoundary);
		resources.ApplyResources(m_explorerBarContainer, "m_explorerBarContainer");
		m_explorerBarContainer.Name = "m_explorerBarContainer";
		//
		// ultraTabPageControl1
		//
		appearance1.BackColor = Color.Transparent;
		ultraTabPageControl1.Appearance = appearance1;
		ultraTabPageControl1.Controls.Add(ultraTabSharedControlsPage1);
		ultraTabPageControl1.Controls.Add(m_tabOriginal);
		ultraTabPageControl1.Controls.Add(m_tabDesign);
		ultraTabPageControl1.Controls.Add(m_tabOther);
		ultraTabPageControl1.Controls.Add(m_tabUnused);
		ultraTabPageControl1.Controls.Add(m_tabUnknown);
		ultraTabPageControl1.Controls.Add(m_tabLandscape);
		resources.ApplyResources(ultraTabPageControl1, "ultraTabPageControl1");
		ultraTabPageControl1.Name = "ultraTabPageControl1";
		ultraTabPageControl1.SharedControlsPage = ultraTabSharedControlsPage1;
		m_ipHelpProvider1.SetShowHelp(ultraTabPageControl1, (bool)resources.GetObject("ultraTabPageControl1.ShowHelp"));
		ultraTabPageControl1.TabLayoutStyle = TabLayoutStyle.MultiRowSizeToFit;
		ultraTab1.Key = "Original";
		ultraTab1.TabPage = m_tabOriginal;
		resources.ApplyResources(ultraTab1, "ultraTab1");
		ultraTab1.ForceApplyResources = "";
		ultraTab2.Key = "Design";
		ultraTab2.TabPage = m_tabDesign;
		resources.ApplyResources(ultraTab2, "ultraTab2");
		ultraTab2.ForceApplyResources = "";
		ultraTab3.Key = "Other";
		ultraTab3.TabPage = m_tabOther;
		resources.ApplyResources(ultraTab3, "ultraTab3");
		ultraTab3.ForceApplyResources = "";
		ultraTab4.Key = "Unused";
		ultraTab4.TabPage = m_tabUnused;
		resources.ApplyResources(ultraTab4, "ultraTab4");
		ultraTab4.ForceApplyResources = "";
		ultraTab5.Key = "Unknown";
		ultraTab5.TabPage = m_tabUnknown;
		resources.ApplyResources(ultraTab5, "ultraTab5");
		ultraTab5.ForceApplyResources = "";
		ultraTab6.TabPage = m_tabLandscape;
		resources.ApplyResources(ultraTab6, "ultraTab6");
		ultraTab6.ForceApplyResources = "";
		ultraTabPageControl1.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2, ultraTab3, ultraTab4, ultraTab5, ultraTab6 });
		ultraTabPageControl1.ActiveTabChanged += OnActiveTabChanged;
		//
		// ultraTabSharedControlsPage1
		//
		resources.ApplyResources(ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
		ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
		m_ipHelpProvider1.SetShowHelp(ultraTabSharedControlsPage1, (bool)resources.GetObject("ultraTabSharedControlsPage1.ShowHelp"));
		//
		// m_lblNote2
		//
		resources.ApplyResources(m_lblNote2, "m_lblNote2");
		m_lblNote2.BackColor = Color.Transparent;
		m_lblNote2.Name = "m_lblNote2";
		m_ipHelpProvider1.SetShowHelp(m_lblNote2, (bool)resources.GetObject("m_lblNote2.ShowHelp"));
		//
		// m_lblNote1
		//
		m_lblNote1.BackColor = Color.Transparent;
		resources.ApplyResources(m_lblNote1, "m_lblNote1");
		m_lblNote1.Name = "m_lblNote1";
		m_ipHelpProvider1.SetShowHelp(m_lblNote1, (bool)resources.GetObject("m_lblNote1.ShowHelp"));
		//
		// m_lblMoveTo
		//
		resources.ApplyResources(m_lblMoveTo, "m_lblMoveTo");
		m_lblMoveTo.BackColor = Color.Transparent;
		m_lblMoveTo.Name = "m_lblMoveTo";
		m_ipHelpProvider1.SetShowHelp(m_lblMoveTo, (bool)resources.GetObject("m_lblMoveTo.ShowHelp"));
		//
		// m_tlpMoveTo
		//
		resources.ApplyResources(m_tlpMoveTo, "m_tlpMoveTo");
		m_tlpMoveTo.BackColor = Color.Transparent;
		m_tlpMoveTo.Controls.Add(m_btnMove, 1, 0);
		m_tlpMoveTo.Controls.Add(comboBox1, 0, 0);
		m_tlpMoveTo.Name = "m_tlpMoveTo";
		m_ipHelpProvider1.SetShowHelp(m_tlpMoveTo, (bool)resources.GetObject("m_tlpMoveTo.ShowHelp"));
		//
		// m_btnMove
		//
		resources.ApplyResources(m_btnMove, "m_btnMove");
		m_btnMove.Name = "m_btnMove";
		m_ipHelpProvider1.SetShowHelp(m_btnMove, (bool)resources.GetObject("m_btnMove.ShowHelp"));
		m_btnMove.UseVisualStyleBackColor = true;
		m_btnMove.Click += btnChangeLayerType_Click;
		//
		// comboBox1
		//
		resources.ApplyResources(comboBox1, "comboBox1");
		comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox1.FormattingEnabled = true;
		comboBox1.Name = "comboBox1";
		m_ipHelpProvider1.SetShowHelp(comboBox1, (bool)resources.GetObject("comboBox1.ShowHelp"));
		//
		// m_grpSiteImprovement
		//
		m_grpSiteImprovement.BackColor = Color.Transparent;
		m_grpSiteImprovement.Controls.Add(m_btnSiteImprovement);
		m_grpSiteImprovement.Controls.Add(m_ckSelectedTopSoil);
		resources.ApplyResources(m_grpSiteImprovement, "m_grpSiteImprovement");
		m_grpSiteImprovement.FlatStyle = FlatStyle.Popup;
		m_grpSiteImprovement.Name = "m_grpSiteImprovement";
		m_grpSiteImprovement.TabStop = false;
		//
		// m_btnSiteImprovement
		//
		resources.ApplyResources(m_btnSiteImprovement, "m_btnSiteImprovement");
		m_btnSiteImprovement.Name = "m_btnSiteImprovement";
		m_ipHelpProvider1.SetShowHelp(m_btnSiteImprovement, (bool)resources.GetObject("m_btnSiteImprovement.ShowHelp"));
		m_btnSiteImprovement.UseVisualStyleBackColor = true;
		m_btnSiteImprovement.Click += btnSetPhaseDetails_Click;
		//
		// m_ckSelectedTopSoil
		//
		resources.ApplyResources(m_ckSelectedTopSoil, "m_ckSelectedTopSoil");
		m_ckSelectedTopSoil.BackColor = Color.Transparent;
		m_ckSelectedTopSoil.ForeColor = SystemColors.ControlText;
		m_ckSelectedTopSoil.Name = "m_ckSelectedTopSoil";
		m_ipHelpProvider1.SetShowHelp(m_ckSelectedTopSoil, (bool)resources.GetObject("m_ckSelectedTopSoil.ShowHelp"));
		m_ckSelectedTopSoil.UseVisualStyleBackColor = false;
		m_ckSelectedTopSoil.CheckedChanged += ckSelectedTopSoil_CheckedChanged;
		//
		// m_grpSurfaceBoundary
		//
		m_grpSurfaceBoundary.BackColor = Color.Transparent;
		m_grpSurfaceBoundary.Controls.Add(m_ckCustomSurfaceBoundry);
		resources.ApplyResources(m_grpSurfaceBoundary, "m_grpSurfaceBoundary");
		m_grpSurfaceBoundary.FlatStyle = FlatStyle.Popup;
		m_grpSurfaceBoundary.Name = "m_grpSurfaceBoundary";
		m_ipHelpProvider1.SetShowHelp(m_grpSurfaceBoundary, (bool)resources.GetObject("m_grpSurfaceBoundary.ShowHelp"));
		m_grpSurfaceBoundary.TabStop = false;
		//
		// m_ckCustomSurfaceBoundry
		//
		resources.ApplyResources(m_ckCustomSurfaceBoundry, "m_ckCustomSurfaceBoundry");
		m_ckCustomSurfaceBoundry.BackColor = Color.Transparent;
		m_ckCustomSurfaceBoundry.ForeColor = SystemColors.ControlText;
		m_ckCustomSurfaceBoundry.Name = "m_ckCustomSurfaceBoundry";
		m_ipHelpProvider1.SetShowHelp(m_ckCustomSurfaceBoundry, (bool)resources.GetObject("m_ckCustomSurfaceBoundry.ShowHelp"));
		m_ckCustomSurfaceBoundry.UseVisualStyleBackColor = false;
		m_ckCustomSurfaceBoundry.CheckedChanged += ckCustomSurfaceBoundry_CheckedChanged;
		//
		// m_explorerBar
		//
		m_explorerBar.AcceptsFocus = DefaultableBoolean.False;
		m_explorerBar.AnimationEnabled = false;
		appearance2.Cursor = Cursors.Default;
		m_explorerBar.Appearance = appearance2;
		m_explorerBar.BorderStyle = UIElementBorderStyle.None;
		m_explorerBar.Controls.Add(m_explorerBarContainer);
		resources.ApplyResources(m_explorerBar, "m_explorerBar");
		ultraExplorerBarGroup1.Container = m_explorerBarContainer;
		ultraExplorerBarGroup1.Key = "grpLayers";
		ultraExplorerBarGroup1.Settings.ContainerHeight = 400;
		resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
		ultraExplorerBarGroup1.ForceApplyResources = "";
		m_explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] { ultraExplorerBarGroup1 });
		m_explorerBar.GroupSettings.HeaderVisible = DefaultableBoolean.False;
		m_explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
		m_explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
		m_explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
		m_explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
		m_explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
		m_explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
		m_explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
		m_explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
		m_explorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
		m_explorerBar.GroupSpacing = 4;
		m_explorerBar.Margins.Bottom = 0;
		m_explorerBar.Margins.Left = 4;
		m_explorerBar.Margins.Right = 4;
		m_explorerBar.Margins.Top = 4;
		m_explorerBar.Name = "m_explorerBar";
		m_explorerBar.SettingsKey = "TakeoffLayersUI.m_explorerBar";
		m_explorerBar.ShowDefaultContextMenu = false;
		m_explorerBar.TabStop = false;
		//
		// m_ipHelpProvider1
		//
		resources.ApplyResources(m_ipHelpProvider1, "m_ipHelpProvider1");
		m_ipHelpProvider1.Tag = "";
		//
		// image_list
		//
		image_list.ImageStream = (ImageListStreamer)resources.GetObject("image_list.ImageStream");
		image_list.TransparentColor = Color.Transparent;
		image_list.Images.SetKeyName(0, "layer_00.png");
		image_list.Images.SetKeyName(1, "layer_01.png");
		image_list.Images.SetKeyName(2, "layer_02.png");
		image_list.Images.SetKeyName(3, "layer_03.png");
		image_list.Images.SetKeyName(4, "layer_04.png");
		image_list.Images.SetKeyName(5, "layer_05.png");
		image_list.Images.SetKeyName(6, "layer_06.png");
		image_list.Images.SetKeyName(7, "layer_07.png");
		image_list.Images.SetKeyName(8, "layer_08.png");
		image_list.Images.SetKeyName(9, "layer_09.png");
		image_list.Images.SetKeyName(10, "layer_10.png");
		image_list.Images.SetKeyName(11, "layer_11.png");
		image_list.Images.SetKeyName(12, "layer_12.png");
		image_list.Images.SetKeyName(13, "layer_13.png");
		image_list.Images.SetKeyName(14, "layer_14.png");
		image_list.Images.SetKeyName(15, "layer_15.png");
		image_list.Images.SetKeyName(16, "layer_16.png");
		image_list.Images.SetKeyName(17, "layer_17.png");
		image_list.Images.SetKeyName(18, "layer_18.png");
		image_list.Images.SetKeyName(19, "layer_19.png");
		image_list.Images.SetKeyName(20, "layer_20.png");
		image_list.Images.SetKeyName(21, "layer_21.png");
		image_list.Images.SetKeyName(22, "layer_22.png");
		image_list.Images.SetKeyName(23, "layer_23.png");
		image_list.Images.SetKeyName(24, "layer_24.png");
		image_list.Images.SetKeyName(25, "layer_25.png");
		image_list.Images.SetKeyName(26, "layer_26.png");
		image_list.Images.SetKeyName(27, "layer_27.png");
		image_list.Images.SetKeyName(28, "layer_28.png");
		image_list.Images.SetKeyName(29, "layer_29.png");
		image_list.Images.SetKeyName(30, "layer_30.png");
		image_list.Images.SetKeyName(31, "layer_31.png");
		image_list.Images.SetKeyName(32, "layer_32.png");
		image_list.Images.SetKeyName(33, "layer_33.png");
		image_list.Images.SetKeyName(34, "layer_34.png");
		image_list.Images.SetKeyName(35, "layer_35.png");
		image_list.Images.SetKeyName(36, "layer_36.png");
		image_list.Images.SetKeyName(37, "layer_37.png");
		image_list.Images.SetKeyName(38, "layer_38.png");
		//
		// TakeoffLayersUI
		//
		AcceptButton = Ok;
		resources.ApplyResources(this, "$this");
		CancelButton = Cancel;
		Controls.Add(m_explorerBar);
		Name = "TakeoffLayersUI";
		m_ipHelpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
		Controls.SetChildIndex(ButtonPanel, 0);
		Controls.SetChildIndex(m_explorerBar, 0);
		ButtonPanel.ResumeLayout(false);
		m_tabOriginal.ResumeLayout(false);
		m_tabDesign.ResumeLayout(false);
		m_tabOther.ResumeLayout(false);
		m_tabUnused.ResumeLayout(false);
		m_tabUnknown.ResumeLayout(false);
		m_tabLandscape.ResumeLayout(false);
		m_explorerBarContainer.ResumeLayout(false);
		m_explorerBarContainer.PerformLayout();
		((ISupportInitialize)ultraTabPageControl1).EndInit();
		ultraTabPageControl1.ResumeLayout(false);
		m_tlpMoveTo.ResumeLayout(false);
		m_tlpMoveTo.PerformLayout();
		m_grpSiteImprovement.ResumeLayout(false);
		m_grpSiteImprovement.PerformLayout();
		m_grpSurfaceBoundary.ResumeLayout(false);
		m_grpSurfaceBoundary.PerformLayout();
		((ISupportInitialize)m_explorerBar).EndInit();
		m_explorerBar.ResumeLayout(false);
		ResumeLayout(false);
	}

	private void BeginCommandTransaction()
	{
		p_.TransactionManager.AddBeginMark(CommandGranularity.Document, Command.Caption);
	}

	/// <summary>
	/// Reads the current project directly rather than through p_ and skips when none is open, so
	/// Dispose still works after the project has closed.
	/// </summary>
	private void EndCommandTransaction()
	{
		UIProject project = BrimetoOffice.TheOffice.CurrentProject;
		if (project != null)
		{
			project.VceCoreProject.TransactionManager.AddEndMark(CommandGranularity.Document);
		}
	}

	/// <summary>
	/// Maps a tab index to a category. Index 4 (the Unknown tab) and any unmatched index fall to
	/// Unknown; for example, 5 gives Utility and 7 gives Unknown.
	/// </summary>
	private LayerSurfaceCategory GetSurfaceCategory(int tabIndex)
	{
		LayerSurfaceCategory category = LayerSurfaceCategory.Unknown;
		switch (tabIndex)
		{
			case 0:
				category = LayerSurfaceCategory.Original;
				break;
			case 1:
				category = LayerSurfaceCategory.Design;
				break;
			case 2:
				category = LayerSurfaceCategory.Other;
				break;
			case 3:
				category = LayerSurfaceCategory.Unused;
				break;
			case 5:
				category = LayerSurfaceCategory.Utility;
				break;
			default:
				category = LayerSurfaceCategory.Unknown;
				break;
		}
		return category;
	}

	/// <summary>
	/// Stores the category for a tab index in the layer's user attributes as a uint. It first
	/// resets the subgrade and surface boundary flags, so a moved layer starts its new category
	/// without them. The window-level end mark sits in finally and is written even if the body
	/// throws.
	/// </summary>
	private void SetLayerCategory(Layer protoLayer, int selectedIndex)
	{
		var t = p_.TransactionManager;
		t.AddBeginMark(CommandGranularity.Window, AssemblyContext.GetResourceString("__LAYERSUI_MNGLAYER", true));
		try
		{
			using (TransactMethodCall method = new TransactMethodCall((ITransactionCollector)t))
			{
				SetLayerSubgradeAttribute(protoLayer, false);
				SetLayerSurfaceBoundaryAttribute(protoLayer, false);
				LayerSurfaceCategory category = GetSurfaceCategory(selectedIndex);

				// Update-or-add on one key, e.g. moving a layer to the Design tab (index 1) stores
				// (uint)LayerSurfaceCategory.Design under LayerAttributeKey.
				IDictionary<string, object> pDict = protoLayer.UserAttributes();
				string key = Brimeto.Vce.Gem.LayerSurface.LayerAttributeKey;
				if (pDict.ContainsKey(key))
				{
					pDict[key] = (uint)category;
				}
				else
				{
					pDict.Add(key, (uint)category);
				}
				method.Commit();
			}
		}
		finally
		{
			t.AddEndMark(CommandGranularity.Window);
		}
	}

	/// <summary>
	/// Writes the flag under the subgrade key, adding the key if absent. It opens no transaction of
	/// its own, so callers wrap it in one.
	/// </summary>
	private void SetLayerSubgradeAttribute(Layer pLayer, bool bSubgrade)
	{
		var user_attrs = pLayer.UserAttributes();
		string layer_attribute_subgrade_key = Brimeto.Vce.Gem.LayerSurface.LayerAttributeSubgradeKey;
		if (user_attrs.ContainsKey(layer_attribute_subgrade_key))
		{
			user_attrs[layer_attribute_subgrade_key] = bSubgrade;
		}
		else
		{
			user_attrs.Add(layer_attribute_subgrade_key, bSubgrade);
		}
	}
	/// <summary>
	/// Same pattern as SetLayerSubgradeAttribute, for the surface boundary key.
	/// </summary>
	private void SetLayerSurfaceBoundaryAttribute(Layer pLayer, bool bSurfaceBoundary)
	{
		var user_attrs = pLayer.UserAttributes();
		string layer_attribute_surface_boundary_key = Brimeto.Vce.Gem.LayerSurface.LayerAttributeSurfaceBoundaryKey;
		if (user_attrs.ContainsKey(layer_attribute_surface_boundary_key))
		{
			user_attrs[layer_attribute_surface_boundary_key] = bSurfaceBoundary;
		}
		else
		{
			user_attrs.Add(layer_attribute_surface_boundary_key, bSurfaceBoundary);
		}
	}

	private void Cancel_Click(object sender, EventArgs e)
	{
		CloseCommand();
	}

	/// <summary>
	/// Cancels the collapse whenever the group's resolved settings hide the expansion indicator, so
	/// the user cannot fold away a group that shows no indicator.
	/// </summary>
	private void ExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
	{
		if (!e.Group.SettingsResolved.ShowExpansionIndicator)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Rebuilds the layer lists, keeping the checked layers of the current list checked.
	/// </summary>
	private void Refresh()
	{
		if (p_ == null)
		{
			return;
		}
		// Checks are captured as Layer objects before the lists are cleared and matched back by
		// object in the loop. A checked layer that now classifies into a different list is checked
		// there, and only the active tab's checks are kept.
		var is_surface_selected = new List<Layer>();
		// Keep track of which items are already checked
		if (GetCurrentListView(ultraTabPageControl1.ActiveTab.Index) is ListView currentListView)
		{
			foreach (ListViewItem item in currentListView.CheckedItems)
			{
				Layer layer = GetCorrespondingLayer(item);
				if (layer is not null)
				{
					is_surface_selected.Add(layer);
				}
			}
		}

		lvOrig.Items.Clear();
		lvDesign.Items.Clear();
		lvUnknown.Items.Clear();
		lvOth.Items.Clear();
		lvLandscape.Items.Clear();
		lvUnused.Items.Clear();
		m_statusProvider.SetError(ultraTabPageControl1, "");

		LayerCollection memberContainer = (LayerCollection)p_.GetMemberContainer(MandatoryContainers.LAYER);
		// The flag lets the ItemChecked handlers ignore the changes made while the lists are rebuilt
		m_Refresh = true;
		bool isChanged = false;
		foreach (Layer layer2 in memberContainer)
		{
			// When classification reports a change to Other, the result is written back through
			// SetLayerCategory. That opens a window-level undo mark per layer and also clears the
			// layer's subgrade and boundary flags.
			LayerSurfaceCategory surfaceCategory = MapLayers.GetSurfaceCategory(p_, layer2, out isChanged);
			if (isChanged && surfaceCategory == LayerSurfaceCategory.Other)
			{
				SetLayerCategory(layer2, (int)LayerTabIndex.Other);
			}
			// The item's text is the layer name. GetCorrespondingLayer finds the layer again by a
			// case-insensitive name match, so the name is the only link between an item and its
			// layer.
			var value = new ListViewItem(layer2.Name, GetTableImageIndex(layer2));
			if (is_surface_selected.Contains(layer2))
			{
				value.Checked = true;
			}
			// Utility layers go to the landscape list at tab index 5. Unknown and any other value
			// go to lvUnknown.
			switch (surfaceCategory)
			{
				case LayerSurfaceCategory.Original:
					lvOrig.Items.Add(value);
					break;
				case LayerSurfaceCategory.Design:
					lvDesign.Items.Add(value);
					break;
				case LayerSurfaceCategory.Other:
					lvOth.Items.Add(value);
					break;
				case LayerSurfaceCategory.Utility:
					lvLandscape.Items.Add(value);
					break;
				case LayerSurfaceCategory.Unused:
					lvUnused.Items.Add(value);
					break;
				case LayerSurfaceCategory.Unknown:
				default:
					lvUnknown.Items.Add(value);
					break;
			}
		}
		m_Refresh = false;

		// Recomputes the enabled controls and the two check boxes from the checks restored above.
		if (ultraTabPageControl1.ActiveTab != null)
		{
			CheckedButtons(GetCurrentListView(ultraTabPageControl1.ActiveTab.Index));
			SetLayerButtons(GetCurrentListView(ultraTabPageControl1.ActiveTab.Index));
		}
		EnableSelectButtons();
	}

	/// <summary>
	/// Each select button is enabled only when its list has items, and Remove Unused follows the
	/// Unused list the same way. Edit Layer Details is enabled when Original or Design holds any
	/// layer.
	/// </summary>
	private void EnableSelectButtons()
	{
		m_btnSelectOriginal.Enabled = lvOrig.Items.Count > 0;
		m_btnSelectDesign.Enabled = lvDesign.Items.Count > 0;
		m_btnSelectUnknown.Enabled = lvUnknown.Items.Count > 0;
		m_btnSelectOther.Enabled = lvOth.Items.Count > 0;
		m_btnSelectLandscape.Enabled = lvLandscape.Items.Count > 0;
		m_btnSelectUnused.Enabled = lvUnused.Items.Count > 0;
		m_btnRemoveUnused.Enabled = lvUnused.Items.Count > 0;
		m_btnEditLayerDetails.SharedProps.Enabled = lvOrig.Items.Count > 0 || lvDesign.Items.Count > 0;
	}

	/// <summary>
	/// Maps a tab index to its list, returning null outside 0 to 5; callers test for null.
	/// </summary>
	private ListView GetCurrentListView(int index)
	{
		ListView currentListView = null;
		switch (index)
		{
			case 0:
				currentListView = lvOrig;
				break;
			case 1:
				currentListView = lvDesign;
				break;
			case 2:
				currentListView = lvOth;
				break;
			case 3:
				currentListView = lvUnused;
				break;
			case 4:
				currentListView = lvUnknown;
				break;
			case 5:
				currentListView = lvLandscape;
				break;
		}
		return currentListView;
	}

	/// <summary>
	/// Fills the move-to combo with every tab except the active one, storing each tab's index as
	/// the item value that btnChangeLayerType_Click reads back. For example, on Original the combo
	/// holds the other five tabs with Design preselected. Tabs are told apart by Text, so a tab
	/// sharing the active tab's text is also left out.
	/// </summary>
	private void OnActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
	{
		m_statusProvider.SetError(ultraTabPageControl1, "");
		UltraTabsCollection tabs = ultraTabPageControl1.Tabs;
		comboBox1.Items.Clear();
		foreach (UltraTab tab in tabs)
		{
			if (e.Tab.Text != tab.Text)
			{
				comboBox1.Items.Add(new ValueListItem(tab.Index, tab.Text));
			}
		}
		comboBox1.SelectedIndex = 0;
		ListView listView = GetCurrentListView(e.Tab.Index);
		CheckedButtons(listView);
		EnableSelectButtons();
	}

	/// <summary>
	/// Enables the controls that act on the checked layers of the list.
	/// </summary>
	/// <param name="listView">The list of the active tab</param>
	private void CheckedButtons(ListView listView)
	{
		m_statusProvider.SetError(ultraTabPageControl1, "");
		// With one checked layer, everything is enabled that the tab allows. With several checked,
		// only the site improvement button stays off. Subgrade is allowed on every tab but Unknown
		// and Unused, and the boundary box only on Original and Design. For example, three checked
		// on Design enables move, subgrade and boundary, but not site improvement.
		bool isOriginalOrDesign = ultraTabPageControl1.ActiveTab.Index == (int)LayerTabIndex.Design || ultraTabPageControl1.ActiveTab.Index == (int)LayerTabIndex.Original;
		bool allowsSiteImprovement = ultraTabPageControl1.ActiveTab.Index != (int)LayerTabIndex.Unknown && ultraTabPageControl1.ActiveTab.Index != (int)LayerTabIndex.Unused;
		bool enabled = false;
		bool siteImprovementEnabled = false;
		bool subgradeEnabled = false;
		if (listView != null && listView.Items.Count > 0)
		{
			if (listView.CheckedItems.Count == 1)
			{
				enabled = true;
				siteImprovementEnabled = allowsSiteImprovement;
				subgradeEnabled = allowsSiteImprovement;
			}
			else if (listView.CheckedItems.Count > 1)
			{
				enabled = true;
				subgradeEnabled = allowsSiteImprovement;
			}
		}
		m_lblMoveTo.Enabled = enabled;
		m_btnMove.Enabled = enabled;
		comboBox1.Enabled = enabled;
		m_grpSiteImprovement.Enabled = subgradeEnabled;
		m_btnSiteImprovement.Enabled = siteImprovementEnabled;
		m_ckSelectedTopSoil.Enabled = subgradeEnabled;
		m_ckCustomSurfaceBoundry.Enabled = isOriginalOrDesign & enabled;
	}

	/// <summary>
	/// Shows the subgrade and surface boundary flags of the checked layers.
	/// </summary>
	/// <param name="listView">The list of the active tab</param>
	private void SetLayerButtons(ListView listView)
	{
		// Both boxes are cleared under the guard first, so with nothing checked, or an unresolved
		// item, they stay unchecked without touching any layer.
		m_updatingCheckBoxes = true;
		m_ckSelectedTopSoil.Checked = false;
		m_ckCustomSurfaceBoundry.Checked = false;
		m_updatingCheckBoxes = false;
		if (listView == null || listView.CheckedItems.Count < 1)
		{
			return;
		}
		int subgradeCount = 0;
		int boundaryCount = 0;
		foreach (ListViewItem item in listView.CheckedItems)
		{
			Layer layer = GetCorrespondingLayer(item);
			if (layer == null)
			{
				// A checked item whose name matches no layer stops the scan, leaving both boxes
				// cleared.
				return;
			}
			IDictionary<string, object> attrs = layer.UserAttributes();
			string subgradeKey = Brimeto.Vce.Gem.LayerSurface.LayerAttributeSubgradeKey;
			string boundaryKey = Brimeto.Vce.Gem.LayerSurface.LayerAttributeSurfaceBoundaryKey;
			bool value = false;
			if (attrs.ContainsKey(subgradeKey))
			{
				value = (bool)attrs[subgradeKey];
			}
			subgradeCount += value ? 1 : 0;
			value = false;
			if (attrs.ContainsKey(boundaryKey))
			{
				value = (bool)attrs[boundaryKey];
			}
			boundaryCount += value ? 1 : 0;
		}
		// With one checked layer, the box follows that layer. Otherwise it is checked when
		// subgradeCount + 1 exceeds the checked count halved with integer division. For example,
		// with 4 checked, 1 subgrade gives 2 > 2, so unchecked, and 2 subgrade gives 3 > 2, so
		// checked.
		bool isSubgrade = false;
		if (listView.CheckedIndices.Count == 1)
		{
			isSubgrade = subgradeCount == 1;
		}
		else if (subgradeCount + 1 > listView.CheckedIndices.Count / 2)
		{
			isSubgrade = true;
		}
		m_updatingCheckBoxes = true;
		m_ckSelectedTopSoil.Checked = isSubgrade;
		// The boundary box is tri-state: unchecked when no checked layer has the flag, checked
		// when all do, and Indeterminate for a mix.
		if (boundaryCount == 0)
		{
			m_ckCustomSurfaceBoundry.Checked = false;
		}
		else if (boundaryCount == listView.CheckedIndices.Count)
		{
			m_ckCustomSurfaceBoundry.Checked = true;
		}
		else
		{
			m_ckCustomSurfaceBoundry.CheckState = CheckState.Indeterminate;
		}
		m_updatingCheckBoxes = false;
	}

	/// <summary>
	/// Returns the item after the last selected index. If that index is the final one, it walks
	/// back to the nearest unselected item. For example, with 5 items and {1,2} selected it returns
	/// item 3; with {3,4} selected it returns item 2. It returns null when nothing is selected or
	/// every earlier item is selected.
	/// </summary>
	private ListViewItem GetNextUnselectedItem(ListView listView)
	{
		int count = listView.SelectedIndices.Count;
		if (count <= 0)
		{
			return null;
		}
		int index = listView.SelectedIndices[count - 1];
		int next = index + 1;
		if (next < listView.Items.Count)
		{
			return listView.Items[next];
		}
		while (index >= 1)
		{
			index -= 1;
			if (!listView.SelectedIndices.Contains(index))
			{
				return listView.Items[index];
			}
		}
		return null;
	}

	/// <summary>
	/// Moves the checked items of the active list into the list of the tab chosen in the combo, and
	/// writes that tab's category onto each layer. The work is bracketed by the before and after
	/// data processing events.
	/// </summary>
	private void btnChangeLayerType_Click(object sender, System.EventArgs e)
	{
		m_statusProvider.SetError(ultraTabPageControl1, "");
		ListView selectedItem = GetCurrentListView(ultraTabPageControl1.ActiveTab.Index);
		if (selectedItem == null || selectedItem.CheckedItems.Count <= 0)
		{
			return;
		}
		ValueListItem target = (ValueListItem)comboBox1.SelectedItem;
		if (target == null)
		{
			return;
		}
		UIEvents.RaiseBeforeDataProcessing(this, new UIEventArgs());
		int num = (int)target.DataValue;
		ListView list = GetCurrentListView(num);
		// This is computed before any removal shifts the indices, and is used only to decide
		// whether focus returns to the source list.
		ListViewItem nextItem = GetNextUnselectedItem(selectedItem);
		foreach (ListViewItem checkedItem in selectedItem.CheckedItems)
		{
			selectedItem.Items.Remove(checkedItem);
			list.Items.Add(checkedItem);
			// Each layer goes through its own SetLayerCategory, so moving three layers records
			// three window-level undo marks.
			SetLayerCategory(GetCorrespondingLayer(checkedItem), num);
		}
		if (nextItem != null)
		{
			selectedItem.Focus();
		}
		CheckedButtons(selectedItem);
		EnableSelectButtons();
		UIEvents.RaiseAfterDataProcessing(this, new UIEventArgs());
	}

	/// <summary>
	/// Linear scan comparing lowercased names, where the first match wins. It returns null for a
	/// null item or when no layer has that name.
	/// </summary>
	private Layer GetCorrespondingLayer(ListViewItem lvi)
	{
		if (lvi == null)
		{
			return null;
		}
		var tcSublayers = (LayerCollection)p_.GetMemberContainer(MandatoryContainers.LAYER);

		foreach (Layer layer in tcSublayers)
		{
			if (lvi.Text.ToLower() == layer.Name.ToLower())  // Text == LayerID
			{
				return layer;
			}
		}
		return null;
	}

	/// <summary>
	/// Acts only when exactly one item is checked. It opens the modal site improvement dialog for
	/// that layer's serial, then recomputes the item's icon so it reflects the material the dialog
	/// left.
	/// </summary>
	private void btnSetPhaseDetails_Click(object sender, System.EventArgs e)
	{
		m_statusProvider.SetError(ultraTabPageControl1, "");
		ListView selectedItem = GetCurrentListView(ultraTabPageControl1.ActiveTab.Index);
		if (selectedItem != null && selectedItem.CheckedIndices.Count == 1 &&
			selectedItem.CheckedIndices.Count == 1)
		{
			var lvi = selectedItem.Items[selectedItem.CheckedIndices[0]];
			var layer = GetCorrespondingLayer(lvi);
			if (layer is not null)
			{
				SiteImprovement si = new SiteImprovement();
				si.MaterialLayer = layer.SerialNumber;
				si.ShowDialog((IWin32Window)BrimetoOffice.TheOffice.MainWindow);
				lvi.ImageIndex = GetTableImageIndex(layer);
				selectedItem.Refresh();
			}
		}
	}

	/// <summary>
	/// When the user picks entities in a view of this same project (compared by Guid), only the
	/// first picked serial counts. If it is a view member, its layer gets the active tab's category
	/// and the lists are rebuilt; anything else is ignored.
	/// </summary>
	private void MemberSelectionPolicyHandleSelection(object sender, EntitySelectionPolicy.ESPEventArgs args)
	{
		m_statusProvider.SetError(ultraTabPageControl1, "");
		Brimeto.Vce.Core.Components.Project selectedProject = (Brimeto.Vce.Core.Components.Project)((IProjectSite)args.MessagingView.ViewContainer).HostingProject;
		if (selectedProject.Guid != p_.Guid)
		{
			return;
		}

		if (args.SelectedSerials.Length == 0)
		{
			return;
		}
		IConcordanceAccess concordance = p_.Concordance;
		IViewMember theMember = concordance.Lookup(args.SelectedSerials[0]) as IViewMember;
		if (theMember == null)
		{
			return;
		}

		Layer theLayer = concordance.Lookup(theMember.Layer) as Layer;
		MapLayers.GetSurfaceCategory(selectedProject, theLayer);
		SetLayerCategory(theLayer, ultraTabPageControl1.ActiveTab.Index);
		Refresh();
	}

	/// <summary>
	/// Collects every layer on the Unused list, checked or not, keyed by serial. Inside one
	/// window-level mark it removes each root member on those layers, then each unprotected layer.
	/// A protected layer therefore survives but loses its members.
	/// </summary>
	private void RemoveUnusedLayer()
	{
		// Suppresses the entity handlers' per-layer refreshes during the deletion;
		// RemoveUnused_Click rebuilds once afterwards.
		m_Refresh = true;
		ITransactionControl aTransaction = p_.TransactionManager;
		aTransaction.AddBeginMark(CommandGranularity.Window, AssemblyContext.GetResourceString("__LAYERSUI_REML", true));
		LayerCollection memberContainer = (LayerCollection)p_.GetMemberContainer(MandatoryContainers.LAYER);
		List<Layer> lst = new List<Layer>();
		Dictionary<uint, Layer> d = new Dictionary<uint, Layer>();
		foreach (ListViewItem lvi in lvUnused.Items)
		{
			Layer theLayer = GetCorrespondingLayer(lvi);
			lst.Add(theLayer);
			d.Add(theLayer.SerialNumber, theLayer);
		}
		if (d.Count <= 0)
		{
			return;
		}
		using (TransactMethodCall method = new TransactMethodCall((ITransactionCollector)aTransaction))
		{
			IMemberManagement rootContainer = p_.GetMemberContainer(MandatoryContainers.ROOT);
			foreach (ISnapIn sin in rootContainer)
			{
				if (sin is IViewMember member) // is it a member?
				{
					if (d.ContainsKey(member.Layer))
					{
						rootContainer.Remove(sin.SerialNumber);
					}
				}
			}
			foreach (Layer sub in lst)
			{
				if (!sub.IsProtected)
				{
					memberContainer.Remove(sub.SerialNumber);
				}
			}
			method.Commit();
		}
		aTransaction.AddEndMark(CommandGranularity.Window);
		m_Refresh = false;
	}

	private void RemoveUnused_Click(object sender, EventArgs e)
	{
		// Any answer other than Yes cancels the removal.
		if (VceMessageBox.Show(AssemblyContext.GetResourceString("__DO_YOU_REALLY_WANT_TO_REMOVE_THE_UNUSED_LAYERS", true), AssemblyContext.GetResourceString("__REMOVE_UNUSED_LAYER", true), MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) != DialogResult.Yes)
		{
			return;
		}
		RemoveUnusedLayer();
		Refresh();
	}

	/// <summary>
	/// Clears the global selection, then for each layer in the list runs a field query over a
	/// depth-first walk of the root container, matching members by their layer serial. Every hit is
	/// unioned into the selection. An empty list leaves the selection cleared.
	/// </summary>
	private void SelectItem(ListView listView)
	{
		GlobalSelection.Clear();
		if (listView.Items.Count <= 0)
		{
			return;
		}
		IDictionary fieldGetters = SelectableEntityTypes.BuildFieldGetterDictionary(InvariantFieldIds.Layer);
		IQueryFieldContext context = new QueryFieldContext(p_);
		foreach (ListViewItem lvi in listView.Items)
		{
			// Attribute only query
			Layer l = GetCorrespondingLayer(lvi);
			var instance = LayerTypeDescriptor.Instance;
			RelationalOperator oper = instance.GetOperatorDelegate(context, 1, l.SerialNumber);
			var serials = SelectionEngine.Select((IEnumerable)new DepthFirstMemberEnumerable(p_.GetMemberContainer(MandatoryContainers.ROOT)), fieldGetters, oper, false);
			if (serials.Length > 0)
			{
				ISelectionSetAlgebra selectionSet = GlobalSelection.Items(p_);
				// The selection set is disposed after each union and fetched again for the next
				// layer.
				using ((IDisposable)selectionSet)
				{
					selectionSet.Union(serials, true);
				}
			}
		}
	}

	#region button event handlers for selection
	private void OriginalLayersView_Select(object sender, System.EventArgs e)
	{
		SelectItem(lvOrig);
	}
	private void DesignLayersView_Select(object sender, System.EventArgs e)
	{
		SelectItem(lvDesign);
	}
	private void OtherLayersView_Select(object sender, System.EventArgs e)
	{
		SelectItem(lvOth);
	}
	private void LandscapeView_Select(object sender, System.EventArgs e)
	{
		SelectItem(lvLandscape);
	}
	private void UnusedLayersView_Select(object sender, System.EventArgs e)
	{
		SelectItem(lvUnused);
	}
	private void UnknownView_Select(object sender, System.EventArgs e)
	{
		SelectItem(lvUnknown);
	}
	#endregion

	/// <summary>
	/// Chooses an icon from two attribute flags and the type of the layer's site improvement
	/// material. There are five families: none or unrecognised (Silent, or Other when bound),
	/// MiscArea, MiscLinear, MiscLinearWithCrossSectionArea (the Volume images) and MiscCount. Each
	/// family has plain, subgrade, boundary and boundary-plus-subgrade variants. For example,
	/// MiscLinear with only the boundary flag gives ImageLinearBound, 34. A null layer gives
	/// ImageSilent.
	/// </summary>
	private int GetTableImageIndex(Layer layer)
	{
		if (layer == null)
		{
			return ImageSilent;
		}

		IDictionary<string, object> attrs = layer.UserAttributes();
		// Despite the m_ prefix, this is a local holding the subgrade flag, and m_bHasBound below
		// holds the surface boundary flag.
		bool m_bHasChange = false;
		string key = Brimeto.Vce.Gem.LayerSurface.LayerAttributeSubgradeKey;
		if (attrs.ContainsKey(key))
		{
			m_bHasChange = (bool)attrs[key];
		}
		bool m_bHasBound = false;
		key = Brimeto.Vce.Gem.LayerSurface.LayerAttributeSurfaceBoundaryKey;
		if (attrs.ContainsKey(key))
		{
			m_bHasBound = (bool)attrs[key];
		}

		Brimeto.Vce.Gem.TakeoffLayerMaterials m = Brimeto.Vce.Gem.TakeoffLayerMaterials.GetLayerMaterial(p_, layer.SerialNumber, false);
		// A missing material, a missing site improvement and an unrecognised type all end in the
		// same Silent or OtherBound choice.
		if (m == null)
		{
			if (m_bHasBound)
			{
				if (m_bHasChange)
				{
					return ImageOtherBoundChange;
				}
				return ImageOtherBound;
			}
			if (m_bHasChange)
			{
				return ImageSilentChange;
			}
			return ImageSilent;
		}

		ISiteImprovementMaterial si = m.SiteImprovement;
		if (si == null) // is it valid?
		{
			if (m_bHasBound)
			{
				if (m_bHasChange)
				{
					return ImageOtherBoundChange;
				}
				return ImageOtherBound;
			}
			if (m_bHasChange)
			{
				return ImageSilentChange;
			}
			return ImageSilent;
		}

		if (si is MiscArea) // is it a Misc Area?
		{
			if (m_bHasBound)
			{
				if (m_bHasChange)
				{
					return ImageAreaBoundChange;
				}
				return ImageAreaBound;
			}
			if (m_bHasChange)
			{
				return ImageAreaChange;
			}
			return ImageArea;
		}

		if (si is MiscLinear) // is it a Misc Linear?
		{
			if (m_bHasBound)
			{
				if (m_bHasChange)
				{
					return ImageLinearBoundChange;
				}
				return ImageLinearBound;
			}
			if (m_bHasChange)
			{
				return ImageLinearChange;
			}
			return ImageLinear;
		}

		if (si is MiscLinearWithCrossSectionArea) // is it a Misc Linear with X-Sect area?
		{
			if (m_bHasBound)
			{
				if (m_bHasChange)
				{
					return ImageVolumeBoundChange;
				}
				return ImageVolumeBound;
			}
			if (m_bHasChange)
			{
				return ImageVolumeChange;
			}
			return ImageVolume;
		}

		if (si is MiscCount) // is it a Misc Count?
		{
			if (m_bHasBound)
			{
				if (m_bHasChange)
				{
					return ImageCountBoundChange;
				}
				return ImageCountBound;
			}
			if (m_bHasChange)
			{
				return ImageCountChange;
			}
			return ImageCount;
		}

		//otherwise use no image
		if (m_bHasBound)
		{
			if (m_bHasChange)
			{
				return ImageOtherBoundChange;
			}
			return ImageOtherBound;
		}
		if (m_bHasChange)
		{
			return ImageSilentChange;
		}
		return ImageSilent;
	}

	#region ListView event handlers

	/// <summary>
	/// All six list handlers are identical. They ignore checks set while Refresh rebuilds;
	/// otherwise they recompute the enabled controls and then the check box states for the list
	/// that raised the event.
	/// </summary>
	private void ListView1_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
	{
		if (m_Refresh)
		{
			return;
		}
		CheckedButtons((ListView)sender);
		SetLayerButtons((ListView)sender);
	}
	private void ListView2_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
	{
		if (m_Refresh)
		{
			return;
		}
		CheckedButtons((ListView)sender);
		SetLayerButtons((ListView)sender);
	}
	private void ListView3_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
	{
		if (m_Refresh)
		{
			return;
		}
		CheckedButtons((ListView)sender);
		SetLayerButtons((ListView)sender);
	}
	private void ListView4_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
	{
		if (m_Refresh)
		{
			return;
		}
		CheckedButtons((ListView)sender);
		SetLayerButtons((ListView)sender);
	}
	private void ListView5_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
	{
		if (m_Refresh)
		{
			return;
		}
		CheckedButtons((ListView)sender);
		SetLayerButtons((ListView)sender);
	}
	private void ListView6_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
	{
		if (m_Refresh)
		{
			return;
		}
		CheckedButtons((ListView)sender);
		SetLayerButtons((ListView)sender);
	}
	/// <summary>
	/// Leaving a list clears its highlighted selection but keeps its checks. The move and attribute
	/// commands act on checks, so they are unaffected.
	/// </summary>
	private void ListView1_Leave(object sender, System.EventArgs e)
	{
		((ListView)sender).SelectedItems.Clear();
	}
	private void ListView2_Leave(object sender, System.EventArgs e)
	{
		((ListView)sender).SelectedItems.Clear();
	}
	private void ListView3_Leave(object sender, System.EventArgs e)
	{
		((ListView)sender).SelectedItems.Clear();
	}
	private void ListView4_Leave(object sender, System.EventArgs e)
	{
		((ListView)sender).SelectedItems.Clear();
	}
	private void ListView5_Leave(object sender, System.EventArgs e)
	{
		((ListView)sender).SelectedItems.Clear();
	}
	private void ListView6_Leave(object sender, System.EventArgs e)
	{
		((ListView)sender).SelectedItems.Clear();
	}
	#endregion

	/// <summary>
	/// Applies the box's state to the subgrade flag of every checked layer in one window-level undo
	/// mark, and updates each item's icon. It returns without writing when SetLayerButtons is the
	/// one changing the box.
	/// </summary>
	private void ckSelectedTopSoil_CheckedChanged(object sender, System.EventArgs e)
	{
		m_statusProvider.SetError(ultraTabPageControl1, "");
		if (m_updatingCheckBoxes)
		{
			return;
		}
		ListView selectedItem = GetCurrentListView(ultraTabPageControl1.ActiveTab.Index);
		if (selectedItem != null && selectedItem.CheckedIndices.Count >= 1)
		{
			ITransactionControl aTransaction = p_.TransactionManager;
			aTransaction.AddBeginMark(CommandGranularity.Window, AssemblyContext.GetResourceString("__LAYERSUI_VDEPTH", true));
			using (TransactMethodCall method = new TransactMethodCall((ITransactionCollector)aTransaction))
			{
				foreach (ListViewItem item in selectedItem.CheckedItems)
				{
					Layer theLayer = GetCorrespondingLayer(item);
					if (theLayer is not null)
					{
						SetLayerSubgradeAttribute(theLayer, m_ckSelectedTopSoil.Checked);
						item.ImageIndex = GetTableImageIndex(theLayer);
					}
				}
				selectedItem.Refresh();
				method.Commit();
			}
			aTransaction.AddEndMark(CommandGranularity.Window);
		}
	}

	/// <summary>
	/// Same flow as the subgrade handler, writing the surface boundary flag under its own undo
	/// caption.
	/// </summary>
	private void ckCustomSurfaceBoundry_CheckedChanged(object sender, System.EventArgs e)
	{
		m_statusProvider.SetError(ultraTabPageControl1, "");
		if (m_updatingCheckBoxes)
		{
			return;
		}
		ListView selectedItem = GetCurrentListView(ultraTabPageControl1.ActiveTab.Index);
		if (selectedItem != null && selectedItem.CheckedIndices.Count >= 1)
		{
			ITransactionControl aTransaction = p_.TransactionManager;
			aTransaction.AddBeginMark(CommandGranularity.Window,
									  AssemblyContext.GetResourceString("__LAYERSUI_CUSTSURFB", true));
			using (TransactMethodCall method = new TransactMethodCall((ITransactionCollector)aTransaction))
			{
				foreach (ListViewItem item in selectedItem.CheckedItems)
				{
					Layer theLayer = GetCorrespondingLayer(item);
					if (theLayer is not null)
					{
						SetLayerSurfaceBoundaryAttribute(theLayer, m_ckCustomSurfaceBoundry.Checked);
						item.ImageIndex = GetTableImageIndex(theLayer);
					}
				}
				selectedItem.Refresh();
				method.Commit();
			}
			aTransaction.AddEndMark(CommandGranularity.Window);
		}
	}
}
