/*
 * Maps takeoff surfaces to project layers through a MapLayers library, whose XML path is kept in
 * the project's TakeoffSettings, and then shows one surface category at a time in the active view.
 * OnLoad clears the selection, creates the takeoff surfaces, loads the library and fills the
 * layer-name combo. The buttons open, create or clean up the mapping file, add one
 * surface-to-layer mapping, or rerun the surface mapping command. Ok processes all layers inside
 * an undoable transaction and then applies the checked category radio button to the active view's
 * filter. The field lib is shared by almost every handler. The flag prevFirstOne stops view-filter
 * changes while radio buttons are being reset, and the model-event handlers are attached only
 * while this command is the top command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.Data.Construction.Takeoff;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Geometry.Curves;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.GraphicsEngine2D.Interfaces;
using Brimeto.Vce.Interfaces.Transactor;
using Brimeto.Vce.Utils;
using Brimeto.Vce.Core;
using Brimeto.Vce.Units;
using Brimeto.Vce.UIKeys;
using Brimeto.Vce.UI.Construction.Entities.Estimating;
using Brimeto.Vce.Interfaces.Core;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.GraphicsEngine2D;
using Infragistics.Win.UltraWinExplorerBar;
using Takeoff.Reports;
using Brimeto.Vce.Core.Snapins;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.UI.Construction.Controls;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.License;
using static Brimeto.Vce.UIKeys.BaseKeys;
using TkLayer = Brimeto.Vce.Core.Components.Layer;
using IUseViewFilter = Brimeto.Vce.Graphics.IUseViewFilter;

namespace Takeoff.UI;

/// <summary>
/// Command dialog holding three explorer-bar groups: mapping-file buttons, surface-category radio
/// buttons, and layer mapping controls with a read-only log box.
/// </summary>
public class MapLayersCmdUI : CommandUI
{
	private System.ComponentModel.IContainer components;

	private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar eb;

	private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.Label m_textMappingDialog;

	private System.Windows.Forms.Button changeBtn;

	private System.Windows.Forms.Button selectBtn;

	private System.Windows.Forms.Button updateBtn;

	private System.Windows.Forms.Button deleteBtn;

	private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;

	private System.Windows.Forms.Label label5;

	private System.Windows.Forms.Label label6;

	/// <summary>
	/// Layer picker. OnLoad wires its ValidateSnapInCallback to ValidateSnapIn, and its
	/// ValueChanged handler selects the chosen layer's members.
	/// </summary>
	private Brimeto.Vce.UI.Controls.Layer m_layerSelect = null;

	private System.Windows.Forms.Button loadBtn;

	private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;

	private Brimeto.Vce.UI.Controls.StatusProvider m_statusProvider;

	private Brimeto.Vce.UI.Controls.IndependentZHelpProvider independentZHelpProvider;

	private RadioButton radioButtonEarth;

	private RadioButton radioButtonCrusher;

	private RadioButton radioButtonSubgrade;

	private RadioButton radioButtonSubgradeIPOC;

	private RadioButton radioButtonGrind;

	private RadioButton radioButtonSplit;

	private RadioButton radioButtonCurb;

	private RichTextBox m_debugStatusMessage;

	/// <summary>
	/// Sorted combo filled from lib.CurrentLayers by PopulateLayers. Its selected MapLayerItem
	/// supplies the surface style name that loadBtn_Click maps.
	/// </summary>
	private MapLayerComboBox m_layerNames;

	/// <summary>
	/// Passed to lib.ProcessLayers in UpdateLayers. LoadSettings sets it to true every time the
	/// dialog loads.
	/// </summary>
	private CheckBox m_mapLayersCheck;

	/// <summary>
	/// Current mapping library. LoadMasterLibraryFromProject and SaveMapping_Click replace it.
	/// OpenMapping_Click retargets it. Verify, UpdateLayers and deleteBtn_Click create it from the
	/// path label when it is still null.
	/// </summary>
	private MapLayers lib = null;

	/// <summary>
	/// While true, SetOutOfRadioButtonSelection only clears the error marks and returns true, so
	/// radio buttons can be unchecked in code without changing the view filter.
	/// </summary>
	private bool prevFirstOne = false;

	/// <summary>
	/// Ribbon tools built from core commands but handled in this dialog by ToolClick. Each key is
	/// prefixed with this command's key.
	/// </summary>
	private ButtonTool m_showLayersTool;

	private ButtonTool m_standardizeLayersTool;

	private ButtonTool m_useMappingButtonTool;

	/// <summary>
	/// True while the model and UI event handlers are attached. It makes repeated Subscribe or
	/// UnSubscribe calls harmless, so handlers are never attached twice.
	/// </summary>
	bool m_subscribedForLayerChanges;
	/// <summary>
	/// True during an outside data-processing run or during Ok_Click's layer processing. While it
	/// is set, the entity handlers skip PopulateLayers, and the list is rebuilt once when
	/// processing ends.
	/// </summary>
	bool m_subscribedForDataProcessingEvents;

	/// <summary>
	/// Copies caption and small image from each core command looked up by key into a new ribbon
	/// tool, then hooks two main-window events. Dispose removes both of these handlers.
	/// </summary>
	public MapLayersCmdUI(ICommand cmd)
		: base(cmd)
	{
		// Required for Windows Form Designer support
		InitializeComponent();

		var core = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.CommandList[MapSurfaceToLayerCmd.Key] as ICommand;
		m_showLayersTool = new ButtonTool(cmd.Key + "MapSurfacesToLayerBtn");
		m_showLayersTool.SharedProps.Caption = core.CleanCaption();
		m_showLayersTool.SharedProps.AppearancesSmall.Appearance.Image = core.ImageSmall.ToBitmap(false);

		core = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.CommandList[LayerManagerCmd.Key] as ICommand;
		m_standardizeLayersTool = new ButtonTool(cmd.Key + "LayerManagerBtn");
		m_standardizeLayersTool.SharedProps.Caption = core.CleanCaption();
		m_standardizeLayersTool.SharedProps.AppearancesSmall.Appearance.Image = core.ImageSmall.ToBitmap(false);

		core = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.CommandList[UseDataMapCmd.Key] as ICommand;
		m_useMappingButtonTool = new ButtonTool(cmd.Key + "UseDataMapBtn");
		m_useMappingButtonTool.SharedProps.Caption = core.CleanCaption();
		m_useMappingButtonTool.SharedProps.AppearancesSmall.Appearance.Image = core.ImageSmall.ToBitmap(false);

		Command.InternalTools = [m_showLayersTool, m_standardizeLayersTool, m_useMappingButtonTool];

		Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += OnMdiChildActivated;
		Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += new TopCommandChanged_Event(OnTopCommandChanged);
	}

	/// <summary>
	/// The library must be loaded before the validation callback and PopulateLayers run, because
	/// both read lib.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);

		m_debugStatusMessage.Text = "";
		Brimeto.Vce.Core.GlobalSelection.Clear();
		new TakeoffSurface(cProject).CreateSurfaces();
		LoadSettings();
		m_layerSelect.ValidateSnapInCallback += ValidateSnapIn;
		PopulateLayers();

		// Groups[1] is the second group added in InitializeComponent, the radio-button category
		// group. It opens only when the takeoff feature is licensed.
		if (((ILicenseServer)Server.TheServer).CanUseFeature(Feature.Takeoff))
			eb.Groups[1].Expanded = true;
		else
			eb.Groups[1].Expanded = false;

		// The help file comes from the running office object, so it is read only outside the
		// designer. Navigator and keyword are set in both cases.
		if (!DesignMode)
			independentZHelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
		independentZHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
		independentZHelpProvider.SetHelpKeyword(this, "MapLayers.htm");
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Main-window events outlive this dialog, so every handler attached here or in
		// SubscribeRibbonHandlers is removed. Removing through a new delegate works because
		// delegates with the same target and method compare equal.
		if (disposing)
		{
			Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= OnMdiChildActivated;
			UnSubscribeRibbonHandlers();
			Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= new TopCommandChanged_Event(OnTopCommandChanged);


			if (components != null)
				components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Null when there is no office, no current project or no core project. Only some callers check
	/// for null.
	/// </summary>
	private Project cProject { get => BrimetoOffice.TheOffice is { CurrentProject: { VceCoreProject: { } core } } ? core : null; }

	#region Ribbon Button Support
	//The ribbon buttons are created here using the core commands, but we need them to perform their
	//actions in this command/dialog context.
	internal void ToolClick(ToolClickEventArgs e)
	{
		if (e.Tool.Key == m_showLayersTool.Key)
		{
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(MapSurfaceToLayerCmd.Key);
		}
		else if (e.Tool.Key == m_standardizeLayersTool.Key)
		{
			LayerManagerCmd.RunThisCmd();
		}
		else if (e.Tool.Key == m_useMappingButtonTool.Key)
		{
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(UseDataMapCmd.Key);
		}

		return;
	}

	//Force an update of the ribbon if this command is set to be active from the main app view toolbar
	void OnTopCommandChanged()
	{
		if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
		{
			SubscribeRibbonHandlers();
			PopulateLayers();
		}
		else
		{
			UnSubscribeRibbonHandlers();
		}
	}

	void SubscribeRibbonHandlers()
	{
		if (!m_subscribedForLayerChanges)
		{
			ModelEvents.EntityAdded += OnEntityAdded;
			ModelEvents.EntityDeleting += OnEntityDeleting;
			ModelEvents.EntityEdited += OnEntityEdited;

			UIEvents.BeforeDataProcessing += OnBeforeDataProcessing;
			UIEvents.AfterDataProcessing += OnAfterDataProcessing;

			m_subscribedForLayerChanges = true;
		}
	}

	void UnSubscribeRibbonHandlers()
	{
		if (m_subscribedForLayerChanges)
		{
			ModelEvents.EntityAdded -= OnEntityAdded;
			ModelEvents.EntityDeleting -= OnEntityDeleting;
			ModelEvents.EntityEdited -= OnEntityEdited;

			UIEvents.BeforeDataProcessing -= OnBeforeDataProcessing;
			UIEvents.AfterDataProcessing -= OnAfterDataProcessing;

			m_subscribedForLayerChanges = false;
		}
	}

	/// <summary>
	/// Marks an outside data-processing run so that the entity events it raises do not each rebuild
	/// the combo.
	/// </summary>
	void OnBeforeDataProcessing(object sender, UIEventArgs e)
	{
		m_subscribedForDataProcessingEvents = true;
	}

	/// <summary>
	/// Rebuilds the combo once, after all changes from the processing run are done.
	/// </summary>
	void OnAfterDataProcessing(object sender, UIEventArgs e)
	{
		m_subscribedForDataProcessingEvents = false;
		PopulateLayers();
	}

	/// <summary>
	/// Looks the entity up in the project's concordance. Only layer additions refresh the list.
	/// </summary>
	void OnEntityAdded(object sender, Brimeto.Vce.Core.EntityEventArgs e)
	{
		if (e.Project is Project p && p.Concordance.Lookup(e.EntitySerialNumber) is TkLayer)
		{
			if (!m_subscribedForDataProcessingEvents)
				PopulateLayers();
		}
	}

	/// <summary>
	/// Same filter as OnEntityAdded, applied to deletions.
	/// </summary>
	void OnEntityDeleting(object sender, Brimeto.Vce.Core.EntityEventArgs e)
	{
		if (e.Project is Project p && p.Concordance.Lookup(e.EntitySerialNumber) is TkLayer)
		{
			if (!m_subscribedForDataProcessingEvents)
				PopulateLayers();
		}
	}

	/// <summary>
	/// Layer edits refresh the list. A TakeoffSettings edit reloads the library only when its path
	/// differs from the label. OpenMapping_Click and SaveMapping_Click set the label before saving
	/// the path, so their own edits match and cause no reload.
	/// </summary>
	void OnEntityEdited(object sender, Brimeto.Vce.Core.EntityEventArgs e)
	{
		if (e.Project is Project p && p.Concordance.Lookup(e.EntitySerialNumber) is { } obj)
		{
			if (obj is TkLayer)
			{
				if (!m_subscribedForDataProcessingEvents)
					PopulateLayers();
			}

			if (obj is TakeoffSettings ts)
			{
				if (ts.MaterialLibraryPath != m_textMappingDialog.Text)
				{
					LoadMasterLibraryFromProject();
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapLayersCmdUI));
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
		Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
		Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
		this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
		this.label1 = new System.Windows.Forms.Label();
		this.deleteBtn = new System.Windows.Forms.Button();
		this.updateBtn = new System.Windows.Forms.Button();
		this.m_textMappingDialog = new System.Windows.Forms.Label();
		this.selectBtn = new System.Windows.Forms.Button();
		this.changeBtn = new System.Windows.Forms.Button();
		this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
		this.radioButtonSubgradeIPOC = new System.Windows.Forms.RadioButton();
		this.radioButtonGrind = new System.Windows.Forms.RadioButton();
		this.radioButtonCurb = new System.Windows.Forms.RadioButton();
		this.radioButtonEarth = new System.Windows.Forms.RadioButton();
		this.radioButtonCrusher = new System.Windows.Forms.RadioButton();
		this.radioButtonSubgrade = new System.Windows.Forms.RadioButton();
		this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
		this.m_mapLayersCheck = new System.Windows.Forms.CheckBox();
		this.m_layerNames = new Takeoff.UI.MapLayerComboBox();
		this.m_debugStatusMessage = new System.Windows.Forms.RichTextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.loadBtn = new System.Windows.Forms.Button();
		this.m_layerSelect = new Brimeto.Vce.UI.Controls.Layer();
		this.m_statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
		this.eb = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
		this.independentZHelpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
		this.radioButtonSplit = new System.Windows.Forms.RadioButton();
		this.ButtonPanel.SuspendLayout();
		this.ultraExplorerBarContainerControl1.SuspendLayout();
		this.ultraExplorerBarContainerControl3.SuspendLayout();
		this.ultraExplorerBarContainerControl2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.eb)).BeginInit();
		this.eb.SuspendLayout();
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
		this.Ok.Click += new System.EventHandler(this.Ok_Click);
		// 
		// ultraExplorerBarContainerControl1
		// 
		this.ultraExplorerBarContainerControl1.Controls.Add(this.label1);
		this.ultraExplorerBarContainerControl1.Controls.Add(this.deleteBtn);
		this.ultraExplorerBarContainerControl1.Controls.Add(this.updateBtn);
		this.ultraExplorerBarContainerControl1.Controls.Add(this.m_textMappingDialog);
		this.ultraExplorerBarContainerControl1.Controls.Add(this.selectBtn);
		this.ultraExplorerBarContainerControl1.Controls.Add(this.changeBtn);
		resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
		this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
		// 
		// label1
		// 
		resources.ApplyResources(this.label1, "label1");
		this.label1.BackColor = System.Drawing.Color.Transparent;
		this.label1.Name = "label1";
		this.independentZHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
		// 
		// deleteBtn
		// 
		resources.ApplyResources(this.deleteBtn, "deleteBtn");
		this.deleteBtn.Name = "deleteBtn";
		this.independentZHelpProvider.SetShowHelp(this.deleteBtn, ((bool)(resources.GetObject("deleteBtn.ShowHelp"))));
		this.deleteBtn.UseVisualStyleBackColor = true;
		this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
		// 
		// updateBtn
		// 
		resources.ApplyResources(this.updateBtn, "updateBtn");
		this.updateBtn.Name = "updateBtn";
		this.independentZHelpProvider.SetShowHelp(this.updateBtn, ((bool)(resources.GetObject("updateBtn.ShowHelp"))));
		this.updateBtn.UseVisualStyleBackColor = true;
		this.updateBtn.Click += new System.EventHandler(this.updateBtn_Click);
		// 
		// textMappingDialog
		// 
		resources.ApplyResources(this.m_textMappingDialog, "textMappingDialog");
		this.m_textMappingDialog.BackColor = System.Drawing.Color.Transparent;
		this.m_textMappingDialog.Name = "textMappingDialog";
		this.independentZHelpProvider.SetShowHelp(this.m_textMappingDialog, ((bool)(resources.GetObject("textMappingDialog.ShowHelp"))));
		this.m_textMappingDialog.TextChanged += new System.EventHandler(this.textMappingDialog_TextChanged);
		// 
		// selectBtn
		// 
		resources.ApplyResources(this.selectBtn, "selectBtn");
		this.selectBtn.Name = "selectBtn";
		this.independentZHelpProvider.SetShowHelp(this.selectBtn, ((bool)(resources.GetObject("selectBtn.ShowHelp"))));
		this.selectBtn.UseVisualStyleBackColor = true;
		this.selectBtn.Click += new System.EventHandler(this.SaveMapping_Click);
		// 
		// changeBtn
		// 
		resources.ApplyResources(this.changeBtn, "changeBtn");
		this.changeBtn.Name = "changeBtn";
		this.independentZHelpProvider.SetShowHelp(this.changeBtn, ((bool)(resources.GetObject("changeBtn.ShowHelp"))));
		this.changeBtn.UseVisualStyleBackColor = true;
		this.changeBtn.Click += new System.EventHandler(this.OpenMapping_Click);
		// 
		// ultraExplorerBarContainerControl3
		// 
		this.ultraExplorerBarContainerControl3.Controls.Add(this.radioButtonSplit);
		this.ultraExplorerBarContainerControl3.Controls.Add(this.radioButtonSubgradeIPOC);
		this.ultraExplorerBarContainerControl3.Controls.Add(this.radioButtonGrind);
		this.ultraExplorerBarContainerControl3.Controls.Add(this.radioButtonCurb);
		this.ultraExplorerBarContainerControl3.Controls.Add(this.radioButtonEarth);
		this.ultraExplorerBarContainerControl3.Controls.Add(this.radioButtonCrusher);
		this.ultraExplorerBarContainerControl3.Controls.Add(this.radioButtonSubgrade);
		resources.ApplyResources(this.ultraExplorerBarContainerControl3, "ultraExplorerBarContainerControl3");
		this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
		// 
		// radioButtonSubgradeIPOC
		// 
		resources.ApplyResources(this.radioButtonSubgradeIPOC, "radioButtonSubgradeIPOC");
		this.radioButtonSubgradeIPOC.BackColor = System.Drawing.Color.Transparent;
		this.radioButtonSubgradeIPOC.Name = "radioButtonSubgradeIPOC";
		this.independentZHelpProvider.SetShowHelp(this.radioButtonSubgradeIPOC, ((bool)(resources.GetObject("radioButtonSubgradeIPOC.ShowHelp"))));
		this.radioButtonSubgradeIPOC.UseVisualStyleBackColor = false;
		this.radioButtonSubgradeIPOC.Click += new System.EventHandler(this.radioButtonSubgradeIPOC_Click);
		// 
		// radioButtonGrind
		// 
		resources.ApplyResources(this.radioButtonGrind, "radioButtonGrind");
		this.radioButtonGrind.BackColor = System.Drawing.Color.Transparent;
		this.radioButtonGrind.Name = "radioButtonGrind";
		this.independentZHelpProvider.SetShowHelp(this.radioButtonGrind, ((bool)(resources.GetObject("radioButtonGrind.ShowHelp"))));
		this.radioButtonGrind.UseVisualStyleBackColor = false;
		this.radioButtonGrind.Click += new System.EventHandler(this.radioButtonGrind_Click);
		// 
		// radioButtonCurb
		// 
		resources.ApplyResources(this.radioButtonCurb, "radioButtonCurb");
		this.radioButtonCurb.BackColor = System.Drawing.Color.Transparent;
		this.radioButtonCurb.Name = "radioButtonCurb";
		this.independentZHelpProvider.SetShowHelp(this.radioButtonCurb, ((bool)(resources.GetObject("radioButtonCurb.ShowHelp"))));
		this.radioButtonCurb.UseVisualStyleBackColor = false;
		this.radioButtonCurb.Click += new System.EventHandler(this.radioButtonCurb_Click);
		// 
		// radioButtonEarth
		// 
		resources.ApplyResources(this.radioButtonEarth, "radioButtonEarth");
		this.radioButtonEarth.BackColor = System.Drawing.Color.Transparent;
		this.radioButtonEarth.Name = "radioButtonEarth";
		this.independentZHelpProvider.SetShowHelp(this.radioButtonEarth, ((bool)(resources.GetObject("radioButtonEarth.ShowHelp"))));
		this.radioButtonEarth.UseVisualStyleBackColor = false;
		this.radioButtonEarth.Click += new System.EventHandler(this.radioButtonEarth_Click);
		// 
		// radioButtonCrusher
		// 
		resources.ApplyResources(this.radioButtonCrusher, "radioButtonCrusher");
		this.radioButtonCrusher.BackColor = System.Drawing.Color.Transparent;
		this.radioButtonCrusher.Name = "radioButtonCrusher";
		this.independentZHelpProvider.SetShowHelp(this.radioButtonCrusher, ((bool)(resources.GetObject("radioButtonCrusher.ShowHelp"))));
		this.radioButtonCrusher.UseVisualStyleBackColor = false;
		this.radioButtonCrusher.Click += new System.EventHandler(this.radioButtonCrusher_Click);
		// 
		// radioButtonSubgrade
		// 
		resources.ApplyResources(this.radioButtonSubgrade, "radioButtonSubgrade");
		this.radioButtonSubgrade.BackColor = System.Drawing.Color.Transparent;
		this.radioButtonSubgrade.Name = "radioButtonSubgrade";
		this.radioButtonSubgrade.TabStop = true;
		this.radioButtonSubgrade.UseVisualStyleBackColor = false;
		this.radioButtonSubgrade.Click += new System.EventHandler(this.radioButtonSubgrade_Click);
		// 
		// ultraExplorerBarContainerControl2
		// 
		this.ultraExplorerBarContainerControl2.Controls.Add(this.m_mapLayersCheck);
		this.ultraExplorerBarContainerControl2.Controls.Add(this.m_layerNames);
		this.ultraExplorerBarContainerControl2.Controls.Add(this.m_debugStatusMessage);
		this.ultraExplorerBarContainerControl2.Controls.Add(this.label6);
		this.ultraExplorerBarContainerControl2.Controls.Add(this.label5);
		this.ultraExplorerBarContainerControl2.Controls.Add(this.loadBtn);
		this.ultraExplorerBarContainerControl2.Controls.Add(this.m_layerSelect);
		resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
		this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
		// 
		// m_mapLayersCheck
		// 
		resources.ApplyResources(this.m_mapLayersCheck, "m_mapLayersCheck");
		this.m_mapLayersCheck.BackColor = System.Drawing.Color.Transparent;
		this.m_mapLayersCheck.Name = "m_mapLayersCheck";
		this.m_mapLayersCheck.UseVisualStyleBackColor = false;
		// 
		// m_layerNames
		// 
		resources.ApplyResources(this.m_layerNames, "m_layerNames");
		this.m_layerNames.FormattingEnabled = true;
		this.m_layerNames.Name = "m_layerNames";
		this.m_layerNames.Sorted = true;
		// 
		// m_debugStatusMessage
		// 
		resources.ApplyResources(this.m_debugStatusMessage, "m_debugStatusMessage");
		this.m_debugStatusMessage.BackColor = System.Drawing.SystemColors.Control;
		this.m_debugStatusMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.m_debugStatusMessage.ForeColor = System.Drawing.SystemColors.ControlText;
		this.m_debugStatusMessage.Name = "m_debugStatusMessage";
		this.m_debugStatusMessage.ReadOnly = true;
		this.independentZHelpProvider.SetShowHelp(this.m_debugStatusMessage, ((bool)(resources.GetObject("m_debugStatusMessage.ShowHelp"))));
		this.m_debugStatusMessage.TabStop = false;
		// 
		// label6
		// 
		resources.ApplyResources(this.label6, "label6");
		this.label6.BackColor = System.Drawing.Color.Transparent;
		this.label6.Name = "label6";
		this.independentZHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
		// 
		// label5
		// 
		resources.ApplyResources(this.label5, "label5");
		this.label5.BackColor = System.Drawing.Color.Transparent;
		this.label5.Name = "label5";
		this.independentZHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
		// 
		// loadBtn
		// 
		resources.ApplyResources(this.loadBtn, "loadBtn");
		this.loadBtn.Name = "loadBtn";
		this.independentZHelpProvider.SetShowHelp(this.loadBtn, ((bool)(resources.GetObject("loadBtn.ShowHelp"))));
		this.loadBtn.UseVisualStyleBackColor = true;
		this.loadBtn.Click += new System.EventHandler(this.loadBtn_Click);
		// 
		// layerSelect
		// 
		resources.ApplyResources(this.m_layerSelect, "m_layerSelect");
		this.m_layerSelect.BackColor = System.Drawing.Color.Transparent;
		this.m_layerSelect.Name = "m_layerSelect";
		this.independentZHelpProvider.SetShowHelp(this.m_layerSelect, ((bool)(resources.GetObject("layerSelect.ShowHelp"))));
		this.m_layerSelect.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.layerSelect_ValueChanged);
		// 
		// eb
		// 
		this.eb.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
		this.eb.AnimationEnabled = false;
		appearance1.Cursor = System.Windows.Forms.Cursors.Default;
		resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
		resources.ApplyResources(appearance1, "appearance1");
		appearance1.ForceApplyResources = "";
		this.eb.Appearance = appearance1;
		this.eb.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
		this.eb.Controls.Add(this.ultraExplorerBarContainerControl3);
		this.eb.Controls.Add(this.ultraExplorerBarContainerControl1);
		this.eb.Controls.Add(this.ultraExplorerBarContainerControl2);
		resources.ApplyResources(this.eb, "eb");
		ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
		ultraExplorerBarGroup1.Settings.ContainerHeight = 255;
		ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
		ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
		resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
		ultraExplorerBarGroup1.ForceApplyResources = "";
		ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl3;
		ultraExplorerBarGroup2.Settings.ContainerHeight = 136;
		resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
		ultraExplorerBarGroup2.ForceApplyResources = "";
		ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl2;
		ultraExplorerBarGroup3.Settings.ContainerHeight = 100;
		ultraExplorerBarGroup3.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
		resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
		ultraExplorerBarGroup3.ForceApplyResources = "";
		this.eb.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
		this.eb.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
		this.eb.GroupSettings.ItemAreaInnerMargins.Left = 3;
		this.eb.GroupSettings.ItemAreaInnerMargins.Right = 3;
		this.eb.GroupSettings.ItemAreaInnerMargins.Top = 3;
		this.eb.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
		this.eb.GroupSettings.ItemAreaOuterMargins.Left = 0;
		this.eb.GroupSettings.ItemAreaOuterMargins.Right = 0;
		this.eb.GroupSettings.ItemAreaOuterMargins.Top = 0;
		this.eb.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
		this.eb.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
		this.eb.GroupSpacing = 6;
		this.eb.Margins.Left = 6;
		this.eb.Margins.Right = 6;
		this.eb.Margins.Top = 6;
		this.eb.Margins.Bottom = 6;
		this.eb.Name = "eb";
		this.eb.ShowDefaultContextMenu = false;
		this.independentZHelpProvider.SetShowHelp(this.eb, ((bool)(resources.GetObject("ultraExplorerBar1.ShowHelp"))));
		this.eb.TabStop = false;
		this.eb.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.eb_GroupCollapsing);
		// 
		// independentZHelpProvider
		// 
		resources.ApplyResources(this.independentZHelpProvider, "independentZHelpProvider");
		this.independentZHelpProvider.Tag = "";
		// 
		// radioButtonSplit
		// 
		resources.ApplyResources(this.radioButtonSplit, "radioButtonSplit");
		this.radioButtonSplit.BackColor = System.Drawing.Color.Transparent;
		this.radioButtonSplit.Name = "radioButtonSplit";
		this.independentZHelpProvider.SetShowHelp(this.radioButtonSplit, ((bool)(resources.GetObject("radioButtonSplit.ShowHelp"))));
		this.radioButtonSplit.UseVisualStyleBackColor = false;
		this.radioButtonSplit.Click += new System.EventHandler(this.radioButtonSplit_Click);
		// 
		// TakeoffMapping.UI
		// 
		this.AcceptButton = this.Ok;
		resources.ApplyResources(this, "$this");
		this.CancelButton = this.Cancel;
		this.Controls.Add(this.eb);
		this.Name = "TakeoffMapping.UI";
		this.Controls.SetChildIndex(this.ButtonPanel, 0);
		this.Controls.SetChildIndex(this.eb, 0);
		this.ButtonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.eb)).EndInit();
		this.eb.ResumeLayout(false);
		this.ultraExplorerBarContainerControl1.ResumeLayout(false);
		this.ultraExplorerBarContainerControl3.ResumeLayout(false);
		this.ultraExplorerBarContainerControl3.PerformLayout();
		this.ultraExplorerBarContainerControl2.ResumeLayout(false);
		this.ultraExplorerBarContainerControl2.PerformLayout();
		this.ResumeLayout(false);

	}

	/// <summary>
	/// Loads the library named in the project settings and turns on the map-layers option.
	/// </summary>
	private void LoadSettings()
	{
		LoadMasterLibraryFromProject();

		this.m_mapLayersCheck.Checked = true;
	}

	/// <summary>
	/// Setting the label raises textMappingDialog_TextChanged, which enables or disables the
	/// buttons. A new library object is always created and loaded, replacing any earlier one.
	/// </summary>
	private void LoadMasterLibraryFromProject()
	{
		var settings = TakeoffSettings.ProvideObject(cProject);
		m_textMappingDialog.Text = settings.MaterialLibraryPath;
		lib = new MapLayers(cProject, settings.MaterialLibraryPath);
		lib.LoadMapLibrary();
	}

	/// <summary>
	/// prevFirstOne is held true while every button is unchecked and its error mark cleared, then
	/// reset to false.
	/// </summary>
	private void ClearRadioButtons()
	{
		prevFirstOne = true;

		m_statusProvider.SetError(radioButtonEarth, string.Empty);
		radioButtonEarth.Checked = false;
		m_statusProvider.SetError(radioButtonCrusher, string.Empty);
		radioButtonCrusher.Checked = false;
		m_statusProvider.SetError(radioButtonSubgrade, string.Empty);
		radioButtonSubgrade.Checked = false;
		m_statusProvider.SetError(radioButtonSubgradeIPOC, string.Empty);
		radioButtonSubgradeIPOC.Checked = false;
		m_statusProvider.SetError(radioButtonGrind, string.Empty);
		radioButtonGrind.Checked = false;
		m_statusProvider.SetError(radioButtonSplit, string.Empty);
		radioButtonSplit.Checked = false;
		m_statusProvider.SetError(radioButtonCurb, string.Empty);
		radioButtonCurb.Checked = false;

		prevFirstOne = false;
	}

	/// <summary>
	/// The category selection applied to the previously active view's filter, so switching document
	/// windows clears it.
	/// </summary>
	private void OnMdiChildActivated(object sender, EventArgs e)
	{
		ClearRadioButtons();
	}

	/// <summary>
	/// The combo is cleared first, so with no library it stays empty. SetHorizontalExtent runs
	/// after the items are added.
	/// </summary>
	private void PopulateLayers()
	{
		m_layerNames.Items.Clear();
		if (lib is null)
			return;

		foreach (var item in lib.CurrentLayers)
			m_layerNames.Items.Add(item);

		m_layerNames.SetHorizontalExtent();
	}

	/// <summary>
	/// With no library every snap-in is accepted. Otherwise a layer whose name the library already
	/// defines returns false.
	/// </summary>
	private bool ValidateSnapIn(ISnapIn snapIn)
	{
		if (lib == null)
		{
			return true;
		}

		TkLayer layer = snapIn as TkLayer;
		if (lib.LayerDefined(layer.Name))
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	/// <summary>
	/// Clears four error marks, then fails when the library reports an error or when the selected
	/// layer has edit locks. The lock reasons are shown one per line on the layer picker.
	/// </summary>
	private bool Verify()
	{
		m_statusProvider.SetError(this, string.Empty);
		m_statusProvider.SetError(m_textMappingDialog, string.Empty);
		m_statusProvider.SetError(m_layerSelect, string.Empty);
		m_statusProvider.SetError(m_layerNames, string.Empty);

		if (lib == null)
		{
			lib = new MapLayers(cProject, m_textMappingDialog.Text);
			lib.LoadMapLibrary();
		}

		if (lib.ErrorMessage.Length > 0)
		{
			m_statusProvider.SetError(m_textMappingDialog, lib.ErrorMessage);
			return false;
		}

		var status = EditLockingManager.GetAllLocks(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, m_layerSelect.SelectedLayer());
		if (!status.IsEmpty)
		{
			m_statusProvider.SetError(m_layerSelect, string.Join(System.Environment.NewLine, status.GetReasons().ToArrayCast<string>()));
			return false;
		}

		return true;
	}

	/// <summary>
	/// Adds one check to Verify: the layer-name combo text must not be empty.
	/// </summary>
	private bool VerifyLayerName()
	{
		bool result;

		result = Verify();
		if (!result)
		{
			return false;
		}

		if (0 == m_layerNames.Text.Length)
		{
			m_statusProvider.SetError(m_layerNames, AssemblyContext.GetResourceString("TakeoffMapping.BlankLayerDialog", true));
			return false;
		}

		return true;
	}

	/// <summary>
	/// Reloads the library from file before processing, so edits saved by the other buttons are
	/// picked up.
	/// </summary>
	private void UpdateLayers()
	{
		if (lib == null)
		{
			lib = new MapLayers(cProject, m_textMappingDialog.Text);
		}

		if (lib == null)
		{
			return;
		}

		lib.LoadMapLibrary();

		bool ret = lib.ProcessLayers(m_mapLayersCheck.Checked);

		// The summary counts entities and layers changed. An added-layers line appears only when
		// the count is above zero, and a warning appears when an existing layer was found.
		string msg = string.Format(AssemblyContext.GetResourceString("TakeoffMapping.ProcessSummaryMsg", true), lib.EntitiesModified, lib.LayersModified);
		if (lib.LayersAdded > 0)
		{
			msg += "\n" + string.Format(AssemblyContext.GetResourceString("TakeoffMapping.ProcessSummaryMsgAdded", true), lib.LayersAdded);
		}

		if (lib.ExistingLayerFound)
		{
			msg += "\n" + AssemblyContext.GetResourceString("TakeoffMapping.ProcessWarningMsg", true);
		}

		// Library error text is appended only when ProcessLayers returned true and an error
		// message exists.
		if (ret && lib.ErrorMessage.Length > 0)
		{
			msg += "\n\n";
			msg += "\n";
			msg += lib.ErrorMessage;
			msg += "\n";
		}
		this.m_debugStatusMessage.AppendText(msg + "\n");
		this.m_debugStatusMessage.ScrollToCaret();
	}

	/// <summary>
	/// Runs UpdateLayers as one undo step labelled with the command caption. Commit is called
	/// inside the using block.
	/// </summary>
	private void SetLayerTransaction()
	{
		var manager = this.cProject.TransactionManager;
		manager.AddBeginMark(CommandGranularity.Local, this.Command.Caption);
		using (TransactMethodCall callTracker = new TransactMethodCall(manager))
		{
			UpdateLayers();
			callTracker.Commit();
		}

		manager.AddEndMark(CommandGranularity.Local);
	}

	/// <summary>
	/// Verifies first, then processes layers with the busy flag set so the entity events raised
	/// during processing do not rebuild the combo. The chosen category is then applied to the view.
	/// The wait cursor is disposed in finally, also on an early return.
	/// </summary>
	private void Ok_Click(object sender, EventArgs e)
	{
		PostWaitCursor cursor = new PostWaitCursor();
		RadioButton doThis = null;

		try
		{
			if (!Verify())
			{
				return;
			}

			m_subscribedForDataProcessingEvents = true;

			SetLayerTransaction();

			m_subscribedForDataProcessingEvents = false;

			doThis = ShowTheCorrectLayers();

			// When no category is checked, Subgrade is checked and applied.
			if (doThis == null)
			{
				radioButtonSubgrade.Checked = true;
				doThis = radioButtonSubgrade;
			}

			SetOutOfRadioButtonSelection(doThis);
		}
		finally
		{
			if (null != cursor)
				cursor.Dispose();
		}

	}

	private void Cancel_Click(object sender, EventArgs e)
	{
		CloseCommand();
	}

	/// <summary>
	/// Groups that hide the expansion indicator, the first and third, cannot be collapsed. The
	/// radio-button group can.
	/// </summary>
	private void eb_GroupCollapsing(object sender, CancelableGroupEventArgs e)
	{
		if (!e.Group.SettingsResolved.ShowExpansionIndicator)
			e.Cancel = true;
	}

	/// <summary>
	/// Replaces the global selection with the serial numbers of the non-null snap-ins in items. It
	/// does nothing without a project.
	/// </summary>
	private void SelectViewers(IEnumerable items)
	{
		if (cProject == null)
			return;

		GlobalSelection.Clear();
		List<uint> list = new List<uint>();
		foreach (ISnapIn snapin in items)
		{
			if (snapin != null)
				list.Add(snapin.SerialNumber);
		}
		GlobalSelection.Items(cProject).Set(list, true);
	}

	/// <summary>
	/// Replaces the transient selection with the members that ms selects in the current project.
	/// </summary>
	private void SetOutOfMemberSelection(TransientSelection selection, MemberSelection ms)
	{
		Project project = cProject;
		if (project != null)
		{
			selection.Clear();
			ICollectionOfEntities collection = ms.SelectedMembers(project);
			List<uint> list = new List<uint>();
			foreach (ISnapIn snapin in collection)
			{
				list.Add(snapin.SerialNumber);
			}
			selection.Set(list, true);
		}
	}

	/// <summary>
	/// Stores the path in the project settings as its own undoable step.
	/// </summary>
	private void SetDefaultMaterialLibraryPath(string path)
	{
		ITransactionControl manager = cProject.TransactionManager;

		manager.AddBeginMark(CommandGranularity.Local,
			AssemblyContext.GetResourceString("TakeoffMapping.DataTransactionCommandDesc", true));

		using (TransactMethodCall callTracker = new TransactMethodCall(manager))
		{
			var setting = TakeoffSettings.ProvideObject(cProject);
			setting.MaterialLibraryPath = path;
			callTracker.Commit();
		}

		manager.AddEndMark(CommandGranularity.Local);
	}

	/// <summary>
	/// CheckFileExists is false, so a file name that does not exist yet is accepted. The label and
	/// project setting change first, then an existing library is retargeted to the new file and
	/// reloaded.
	/// </summary>
	private void OpenMapping_Click(object sender, EventArgs e)
	{
		OpenFileDialog dialog = new OpenFileDialog();

		dialog.AddExtension = true;
		dialog.CheckPathExists = true;
		dialog.CheckFileExists = false;
		dialog.RestoreDirectory = true;
		dialog.Filter = AssemblyContext.GetResourceString("TakeoffMapping.XMLFileType", true) + "|*.xml";
		if (DialogResult.OK != dialog.ShowDialog())
			return;
		string filepath = dialog.FileName;

		m_textMappingDialog.Text = filepath;
		SetDefaultMaterialLibraryPath(filepath);

		if (null != lib)
		{
			lib.FileName = filepath;
		}
		else
		{
			lib = new MapLayers(cProject, filepath);
		}

		lib.LoadMapLibrary();
		PopulateLayers();
	}

	/// <summary>
	/// Writes a new mapping file: a blank library in the project's linear units (null when there is
	/// no project), filled with all layers and saved to both the project and the file.
	/// </summary>
	private void SaveMapping_Click(object sender, EventArgs e)
	{
		Linear projectUnits = null;
		SaveFileDialog dialog = new SaveFileDialog();

		dialog.AddExtension = true;
		dialog.CheckPathExists = true;
		dialog.CheckFileExists = false;
		dialog.RestoreDirectory = true;
		dialog.Filter = AssemblyContext.GetResourceString("TakeoffMapping.XMLFileType2", true) + "|*.xml";
		if (DialogResult.OK != dialog.ShowDialog(BrimetoOffice.TheOffice.MainWindow))
		{
			return;
		}

		string filepath = dialog.FileName;
		m_textMappingDialog.Text = filepath;

		SetDefaultMaterialLibraryPath(filepath);

		lib = new MapLayers(cProject, filepath);

		if (null != cProject)
			projectUnits = (Linear)cProject.Units.Linear;

		((MSILibrary)lib).CreateBlank(projectUnits);
		lib.AddAllLayers();
		PopulateLayers();

		lib.SaveProjectLibrary();
		((MSILibrary)lib).Save();
	}

	/// <summary>
	/// An empty path disables Ok, delete and load. Any non-empty path enables all three.
	/// </summary>
	private void textMappingDialog_TextChanged(object sender, EventArgs e)
	{
		bool w = m_textMappingDialog.Text == "" ? false : true;
		Ok.Enabled = w == true;

		deleteBtn.Enabled = Ok.Enabled;
		loadBtn.Enabled = Ok.Enabled;
	}

	/// <summary>
	/// Maps the chosen surface style to the picked layer. A true return from AddLayerMap is treated
	/// as failure: an error is shown on the layer picker and nothing is saved.
	/// </summary>
	private void loadBtn_Click(object sender, EventArgs e)
	{
		if (!VerifyLayerName())
			return;

		MapLayerItem item = m_layerNames.SelectedItem as MapLayerItem;

		if (item is null)
			return;

		string surfaceStyle = item.LayerName;
		TkLayer layer = m_layerSelect.SelectedLayer();

		bool ret = lib.AddLayerMap(surfaceStyle, layer);
		if (ret)
		{
			m_statusProvider.SetError(m_layerSelect, AssemblyContext.GetResourceString("TakeoffMapping.bError4", true));
			return;
		}

		string msg = string.Format(AssemblyContext.GetResourceString("TakeoffMapping.bMessage4", true), layer.Name, surfaceStyle);
		((MSILibrary)lib).Save();
		this.m_debugStatusMessage.AppendText(msg + "\n");
		this.m_debugStatusMessage.ScrollToCaret();
	}

	/// <summary>
	/// After the surface mapping command runs, the library is reread from the project settings and
	/// the list is refreshed.
	/// </summary>
	private void updateBtn_Click(object sender, EventArgs e)
	{
		IUiCommandProcessor processor = BrimetoOffice.TheOffice.CommandProcessor;
		processor.ExecuteCommand(MapSurfaceToLayerCmd.Key, CT.Dynamics);

		LoadMasterLibraryFromProject();
		PopulateLayers();
	}

	/// <summary>
	/// Runs lib.Update, saves the file and logs the count that Update returned.
	/// </summary>
	private void deleteBtn_Click(object sender, EventArgs e)
	{
		if (lib == null)
		{
			lib = new MapLayers(cProject, m_textMappingDialog.Text);
			lib.LoadMapLibrary();
		}

		if (lib == null)
			return;

		int numDeleted = lib.Update();
		
		((MSILibrary)lib).Save();
		
		string deletedMsg = string.Format(AssemblyContext.GetResourceString("TakeoffMapping.Cleanup1", true),
			numDeleted);

		m_debugStatusMessage.AppendText(deletedMsg + "\n");
		m_debugStatusMessage.ScrollToCaret();
	}

	/// <summary>
	/// Picks the category from the first checked button, defaulting to Subgrade. Every project
	/// layer gets an override entry in the view filter. For example, with Crusher checked, a
	/// Crusher layer becomes visible and an Earthwork layer is hidden.
	/// </summary>
	private void SelectViewerByFilter(ViewFilter view)
	{
		if (view == null)
			return;

		LayerSurfaceCategory category = LayerSurfaceCategory.Subgrade;
		if (this.radioButtonSubgrade.Checked)
			category = LayerSurfaceCategory.Subgrade;
		else if (this.radioButtonCrusher.Checked)
			category = LayerSurfaceCategory.Crusher;
		else if (this.radioButtonEarth.Checked)
			category = LayerSurfaceCategory.Earthwork;
		else if (this.radioButtonCurb.Checked)
			category = LayerSurfaceCategory.Curb;
		else if (this.radioButtonGrind.Checked)
			category = LayerSurfaceCategory.Grind;
		else if (this.radioButtonSplit.Checked)
			category = LayerSurfaceCategory.Split;

		Project project = cProject;
		if (project == null)
			return;

		foreach (TkLayer layer in (LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer))
		{
			if (!view.LayerOverrides.Contains(layer.SerialNumber))
				view.LayerOverrides.Add(layer.SerialNumber);

			// The IPOC button has no category of its own. It makes every layer visible.
			if (this.radioButtonSubgradeIPOC.Checked)
			{
				view.LayerOverrides[layer.SerialNumber].Visible = true;
			}
			else
			{
				var layerCategory = MapLayers.GetSurfaceCategory(project, layer);

				view.LayerOverrides[layer.SerialNumber].Visible = layerCategory == category;
			}
		}
	}

	/// <summary>
	/// Uses the active view's filter when the view implements IUseViewFilter, and the project
	/// default filter otherwise. A missing filter, or one marked ShouldCopyBeforeWrite, puts an
	/// error on the button and returns false. Otherwise the visibility change runs as one undo
	/// step.
	/// </summary>
	private bool SetOutOfRadioButtonSelection(RadioButton rbSelection)
	{
		m_statusProvider.SetError(radioButtonSubgrade, string.Empty);
		m_statusProvider.SetError(radioButtonEarth, string.Empty);
		m_statusProvider.SetError(radioButtonGrind, string.Empty);
		m_statusProvider.SetError(radioButtonCrusher, string.Empty);
		m_statusProvider.SetError(radioButtonSplit, string.Empty);
		m_statusProvider.SetError(radioButtonSubgradeIPOC, string.Empty);
		m_statusProvider.SetError(radioButtonCurb, string.Empty);

		if (prevFirstOne)
			return true;

		Form currentView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as Form;

		Project currentProject = this.cProject;
		if (currentProject == null)
			return false;

		var viewFilters = (ViewFilterCollection)currentProject.GetMemberContainer(MandatoryContainers.ViewFilter);
		uint viewSerial = viewFilters.DefaultViewFilterSerial;
		if (currentView != null)
		{
			IUseViewFilter viewToUse = currentView as IUseViewFilter;
			if (viewToUse != null)
			{
				viewSerial = viewToUse.ViewFilter;
			}
		}

		ViewFilter view = null;
		if (viewFilters.Contains(viewSerial))
			view = viewFilters[viewSerial] as ViewFilter;

		if (view == null || view.ShouldCopyBeforeWrite)
		{
			m_statusProvider.SetError(rbSelection, AssemblyContext.GetResourceString("EarthworkDisplay.cantmodifyview", true));
			return false;
		}

		var manager = this.cProject.TransactionManager;

		manager.AddBeginMark(CommandGranularity.Local,
			AssemblyContext.GetResourceString("EarthworkDisplay.changingviewfilter", true));

		using (TransactMethodCall callTracker = new TransactMethodCall(manager))
		{
			this.SelectViewerByFilter(view);
			callTracker.Commit();
		}

		manager.AddEndMark(CommandGranularity.Local);

		return true;
	}

	/// <summary>
	/// Returns the first checked button in a fixed order, or null when none is checked.
	/// </summary>
	private RadioButton ShowTheCorrectLayers()
	{
		if (this.radioButtonSubgrade.Checked)
			return this.radioButtonSubgrade;
		if (this.radioButtonCrusher.Checked)
			return this.radioButtonCrusher;
		if (this.radioButtonEarth.Checked)
			return this.radioButtonEarth;
		if (this.radioButtonCurb.Checked)
			return this.radioButtonCurb;
		if (this.radioButtonGrind.Checked)
			return this.radioButtonGrind;
		if (this.radioButtonSplit.Checked)
			return this.radioButtonSplit;
		if (this.radioButtonSubgradeIPOC.Checked)
			return this.radioButtonSubgradeIPOC;
		return null;
	}

	/// <summary>
	/// If the view filter cannot be changed, the button is unchecked under the prevFirstOne guard.
	/// The six handlers below follow the same pattern.
	/// </summary>
	private void radioButtonCurb_Click(object sender, EventArgs e)
	{
		if (!SetOutOfRadioButtonSelection(this.radioButtonCurb))
		{
			prevFirstOne = true;
			this.radioButtonCurb.Checked = false;
			prevFirstOne = false;
		}
	}

	private void radioButtonSplit_Click(object sender, EventArgs e)
	{
		if (!SetOutOfRadioButtonSelection(this.radioButtonSplit))
		{
			prevFirstOne = true;
			this.radioButtonSplit.Checked = false;
			prevFirstOne = false;
		}
	}

	private void radioButtonGrind_Click(object sender, EventArgs e)
	{
		if (!SetOutOfRadioButtonSelection(this.radioButtonGrind))
		{
			prevFirstOne = true;
			this.radioButtonGrind.Checked = false;
			prevFirstOne = false;
		}
	}

	private void radioButtonSubgradeIPOC_Click(object sender, EventArgs e)
	{
		if (!SetOutOfRadioButtonSelection(this.radioButtonSubgradeIPOC))
		{
			prevFirstOne = true;
			this.radioButtonSubgradeIPOC.Checked = false;
			prevFirstOne = false;
		}
	}

	private void radioButtonCrusher_Click(object sender, EventArgs e)
	{
		if (!SetOutOfRadioButtonSelection(this.radioButtonCrusher))
		{
			prevFirstOne = true;
			this.radioButtonCrusher.Checked = false;
			prevFirstOne = false;
		}
	}

	private void radioButtonSubgrade_Click(object sender, EventArgs e)
	{
		if (!SetOutOfRadioButtonSelection(this.radioButtonSubgrade))
		{
			prevFirstOne = true;
			this.radioButtonSubgrade.Checked = false;
			prevFirstOne = false;
		}
	}

	private void radioButtonEarth_Click(object sender, EventArgs e)
	{
		if (!SetOutOfRadioButtonSelection(this.radioButtonEarth))
		{
			prevFirstOne = true;
			this.radioButtonEarth.Checked = false;
			prevFirstOne = false;
		}
	}

	/// <summary>
	/// Replaces the global selection with the members of the picked layer. The selection stays
	/// empty when no layer is picked or the layer has no members.
	/// </summary>
	private void layerSelect_ValueChanged(object sender, ValueChangedEventArgs e)
	{
		Brimeto.Vce.Core.GlobalSelection.Clear();
		TkLayer layer = m_layerSelect.SelectedLayer();
		if (layer is null)
		{
			return;
		}

		uint[] members = layer.Members;
		if (members.Length == 0)
		{
			return;
		}
		using (var items = Brimeto.Vce.Core.GlobalSelection.Items(cProject))
		{
			items.Union(members, true);
		}
	}
}
