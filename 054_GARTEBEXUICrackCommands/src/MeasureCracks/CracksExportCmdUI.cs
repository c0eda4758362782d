/*
 * Runs a dialog that exports crack-related entities through a chosen exporter: the user picks a
 * format from a list inside group tabs, picks entities or an exporter-specific input control, sets
 * a target path and edits exporter settings in a property grid. The constructor wires events and
 * OnLoad loads the exporters, restores saved state and decides which tabs stay visible; these
 * steps must come before anything that reads the exporter array or the saved state. Choosing a
 * format sets the file extension, the swapped-in sub-control, the extra toolbar tools and the
 * settings grid. OK filters the selection against the active view, validates in stages and then
 * runs the command's export under a progress bar. In upload mode the tabs are hidden and the list
 * is built from the target application's exportable files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.Data.Converter.CrackDWG;
using Brimeto.DiskIO;
using Brimeto.Properties;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Custom;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.RXL;
using Brimeto.Vce.DeviceIo;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
	public partial class CracksExportCmdUI : ScanningCommandUI, IUIElementCreationFilter
	{
		// Private Fields
		private System.Windows.Forms.ToolTip toolTip;

		private UltraExplorerBarContainerControl formatContainer;

		private UltraTabSharedControlsPage sharedControlsPage;

		private UltraExplorerBarContainerControl targetContainer;

		private UltraExplorerBarContainerControl settingsContainer;

		private IContainer components = null;

		private static Type[] exporterTypes;

		/// <summary>
		/// Exporters searched by FillFormatList and FindExporter; null until LoadExporters has run,
		/// and FindExporter loads them on demand.
		/// </summary>
		private ExporterInfo[] exporters;

		private UltraExplorerBar explorerBar;

		private UltraTabStripControl groupTabs;

		private UltraExplorerBarContainerControl selectionContainer;

		internal System.Windows.Forms.ListBox FormatList;

		/// <summary>
		/// Extension of the current exporter, or empty; UpdateTargetFileName and SelectCadTab use
		/// it to strip the old suffix from the target text before it changes.
		/// </summary>
		private string fileExtension = "";

		private ImageList imageList;

		private Brimeto.Vce.UI.Controls.PropertyGrid.PropertyGrid propertyGrid;

		private StatusProvider statusProvider;

		internal MemberSelection SelectedEntities;

		internal IProgressBarControl ProgressBar;

		/// <summary>
		/// Command names exposed by the last exporter that implemented IRelatedCommands; ToolClick
		/// matches clicked tool keys against these entries.
		/// </summary>
		private string[] relatedCommands;

		/// <summary>
		/// Command tools as they were at construction, used as the base for appending
		/// related-command tools and restored when an exporter has none.
		/// </summary>
		private ToolBase[] internalTools;

		private IndependentZHelpProvider helpProvider;

		public BrowseFile TargetFileBox;

		/// <summary>
		/// Set by OnBeforeDialogShow to the full target text; OnValidateFile does nothing while it
		/// is null and restores it when the user declines.
		/// </summary>
		private string lastDirectory;

		private System.Windows.Forms.CheckBox closeOnFinishCheckBox;

		private UltraPanel targetPanel;

		/// <summary>
		/// Loaded only in non-upload mode in OnLoad, so it stays null in upload mode; the
		/// favorite-format writes in OnFormatSelectedIndexChanged are guarded by the upload check
		/// for that reason.
		/// </summary>
		private CommandState commandState;

		/// <summary>
		/// Fallback returned by FindExporter when no array entry matches, and the exporter shared
		/// by every custom definition item in upload mode.
		/// </summary>
		private ExporterInfo customExporter;

		/// <summary>
		/// Header text captured once in OnLoad; SetUploadMode builds its header from this stored
		/// text, so repeated calls start from it instead of the header's current text.
		/// </summary>
		private string targetGroupCaption;

		/// <summary>
		/// Exporter-specific input control that replaces the entity selection; while it is
		/// non-null, ValidateExportData takes its input data from it instead of from the selection.
		/// </summary>
		private Brimeto.Vce.UI.Interfaces.ICommandSubControl subControl;

		/// <summary>
		/// Stays -1 until the first format selection records the container's height, which is put
		/// back whenever the sub-control is removed.
		/// </summary>
		private int selectionContainerHeight = -1;

		/// <summary>
		/// When set, IsLocalExport decides from the target text whether the export goes to a local
		/// path.
		/// </summary>
		internal ExternalServiceLocation ExternalExportLocation;

		// Public Properties
		public string DirectoryPath
		{
			get
			{
				// Relative or empty text is resolved against the export root by
				// ResolveDirectoryPath, while the setter below writes the raw value back into the
				// box.
				return ResolveDirectoryPath(TargetFileBox.Text);
			}
			set
			{
				TargetFileBox.Text = value;
			}
		}

		internal Brimeto.Vce.UI.Interfaces.ICommandSubControl CommandSubControl
		{
			get
			{
				return subControl;
			}
		}

		// Constructors
		internal CracksExportCmdUI(CracksExportCmd command) : base(command)
		{
			InitializeComponent();
			// Captured before any format selection replaces the command's tools, so internalTools
			// always holds the base set.
			internalTools = ((CommandBase)command).InternalTools;
			// Unsubscribed again in Dispose and in SetUploadMode, where custom definition changes
			// must not refill the list.
			UIEvents.UIAfterCustomDefinitionChanged += OnCustomDefinitionChanged;
			propertyGrid.PropertyValueChanged += OnPropertyValueChanged;
			SelectionContextMenuHandler selectionContextMenuHandler = new SelectionContextMenuHandler();
			selectionContextMenuHandler.ExcludedCommands = TextDecoder.DecodeString("", 61070);
			selectionContextMenuHandler.IncludeAdvanceSelect = false;
			SelectedEntities.ButtonContextMenu = selectionContextMenuHandler;
			// The unit event is only reachable through this null-checked chain; Dispose repeats
			// the same chain to unsubscribe.
			if (BrimetoOffice.TheOffice.CurrentProject != null
				&& BrimetoOffice.TheOffice.CurrentProject.VceCoreProject != null
				&& BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Linear != null)
			{
				((Linear)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Linear).LinearUnitChangeEvent += OnLinearUnitChanged;
			}
			// The CheckedChanged handler is already wired by InitializeComponent, so a stored true
			// raises it here and OnCloseOnFinishChanged writes the value back.
			closeOnFinishCheckBox.Checked = OptionsManager.GetBool("CracksExport_ShowFilterWindow", false);
		}

		// Public Methods
		internal void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs a)
		{
			// Stays null until an exporter with related commands has been selected.
			if (relatedCommands == null)
			{
				return;
			}
			for (int i = 0; i < relatedCommands.Length; i++)
			{
				// Tool keys are built as the command key, a separator and the related name; this
				// strips "key:" from the front, trims and lower-cases before comparing, so for a
				// key "cmd:Foo" only an entry already written "foo" matches, and every matching
				// entry runs.
				if (a.Tool.Key.Replace(((IBaseCommand)Command).Key + ":", "").Trim().ToLower() == relatedCommands[i])
				{
					((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(relatedCommands[i], Array.Empty<object>());
				}
			}
		}

		internal void SetUploadMode()
		{
			// Upload mode replaces the group tabs with a list derived from the upload application.
			foreach (UltraTab tab in groupTabs.Tabs)
			{
				tab.Visible = false;
			}
			UIEvents.UIAfterCustomDefinitionChanged -= OnCustomDefinitionChanged;
			TargetFileBox.ShowBrowseButton = false;
			// The most-recently-used paths belong to local export, so upload mode drops them.
			TargetFileBox.UltraComboEditor.Items.Clear();
			FormatList.Items.Clear();
			explorerBar.Groups[TextDecoder.DecodeString("", 63041)].Text = string.Concat(targetGroupCaption, TextDecoder.DecodeString("", 58661), ((CracksExportCmd)Command).UploadApp.Name, TextDecoder.DecodeString("", 61502));
			FileDescriptor[] knownFiles = ((CracksExportCmd)Command).UploadApp.KnownFiles;
			for (int i = 0; i < knownFiles.Length; i++)
			{
				FileDescriptor fileDescriptor = knownFiles[i];
				// Only descriptors the application can receive are listed; a descriptor with no
				// matching exporter is skipped silently.
				if (!fileDescriptor.CanExport)
				{
					continue;
				}
				ExporterInfo exporterInfo = FindExporter(fileDescriptor.Type);
				if (exporterInfo == null)
				{
					continue;
				}
				// A custom exporter expands into one item per enabled definition, named without
				// its extension and all sharing customExporter.
				if (exporterInfo.Exporter is CustomExporterOData)
				{
					string[] definitionNames = ExportDefinitionOData.GetEnabledDefinitionNames();
					for (int j = 0; j < definitionNames.Length; j++)
					{
						FormatList.Items.Add(new FormatListCustomItem(Path.GetFileNameWithoutExtension(definitionNames[j]), customExporter));
					}
				}
				else
				{
					FormatListItem formatListItem = new FormatListItem(exporterInfo);
					FormatList.Items.Add(formatListItem);
				}
			}
			// The grid is cleared until a format is picked, because no item is selected yet.
			propertyGrid.CommonPropertyGridCollection = null;
		}

		public void SelectCadTab()
		{
			// The favorite is looked up under the same key the list was filled for; the entry was
			// saved by OnFormatSelectedIndexChanged.
			FillFormatList(TextDecoder.DecodeString("", 61621));
			string favorite = (string)commandState.FavoriteFormats[TextDecoder.DecodeString("", 61621)];
			int index = -1;
			if (favorite != null)
			{
				index = FormatList.FindStringExact((string)commandState.FavoriteFormats[TextDecoder.DecodeString("", 61621)]);
			}
			// A missing favorite (-1) and one found at index 0 both end at 0 when items exist
			// outside upload mode; in upload mode a missing favorite leaves -1 and takes the
			// teardown path below.
			if (index <= 0 && FormatList.Items.Count > 0 && !((CracksExportCmd)Command).UploadMode)
			{
				index = 0;
			}
			if (index >= 0)
			{
				// Setting SelectedIndex raises OnFormatSelectedIndexChanged right away, so an
				// exception from that handler surfaces here and is shown instead of propagating.
				try
				{
					FormatList.SelectedIndex = index;
				}
				catch (Exception ex)
				{
					VceMessageBox.ShowError(ex.ToString());
				}
				// The handler may have failed before a selection stuck, in which case there are no
				// settings to show.
				if (FormatList.SelectedIndex < 0)
				{
					return;
				}
				if (((FormatListItem)FormatList.SelectedItem).Exporter.Settings != null)
				{
					propertyGrid.CommonPropertyGridCollection = (CommonPropertyGridCollection)((FormatListItem)FormatList.SelectedItem).Exporter.Settings;
					return;
				}
				propertyGrid.CommonPropertyGridCollection = null;
				return;
			}
			// With nothing to select, the current extension is stripped from the target text and
			// any sub-control is torn down.
			string extension = fileExtension;
			if (extension.Length != 0)
			{
				string text = TargetFileBox.Text;
				if (text != string.Empty)
				{
					int position = text.LastIndexOf(extension);
					// The extension is removed only as a suffix: for "C:\a\b.dwg" and ".dwg",
					// position 6 plus length 4 reaches length 10, so the text becomes "C:\a\b"; in
					// "x.dwg.bak" position 1 plus 4 is below 9, so the text stays.
					if (position > -1 && extension.Length + position >= text.Length)
					{
						text = text.Remove(position);
					}
					TargetFileBox.Text = text;
				}
			}
			FormatList.SelectedIndex = -1;
			if (subControl == null)
			{
				return;
			}
			propertyGrid.CommonPropertyGridCollection = null;
			fileExtension = string.Empty;
			((Control)subControl).Visible = false;
			selectionContainer.Controls.Remove((Control)subControl);
			// Restores the height saved before the sub-control was swapped in, then shows the
			// original selection control at index 0 again.
			selectionContainer.Height = selectionContainerHeight;
			selectionContainer.Controls[0].Visible = true;
			((Control)subControl).Dispose();
			subControl = null;
		}

		public void AfterCreateChildElements(UIElement parent)
		{
			// Acts as the explorer bar's creation filter, registered in OnLoad; only group headers
			// are touched.
			if (!(parent is UltraExplorerBarGroupHeaderUIElement))
			{
				return;
			}
			UltraExplorerBarGroupHeaderUIElement header = (UltraExplorerBarGroupHeaderUIElement)parent;
			// For these three groups the expansion button is removed, matching OnGroupCollapsing,
			// which also refuses to collapse three groups.
			if (header.Group.Key == TextDecoder.DecodeString("", 59948)
				|| header.Group.Key == TextDecoder.DecodeString("", 63310)
				|| header.Group.Key == TextDecoder.DecodeString("", 59309))
			{
				foreach (UIElement child in parent.ChildElements)
				{
					if (child is ExpansionButtonUIElement)
					{
						// Returning right after the removal keeps the enumeration from continuing
						// over the collection it just changed.
						parent.ChildElements.Remove(child);
						return;
					}
				}
			}
		}

		public bool BeforeCreateChildElements(UIElement parent)
		{
			// Returning false lets every element create its children normally before
			// AfterCreateChildElements trims them.
			return false;
		}

		internal bool IsLocalExport()
		{
			// With an external location the export is local only when the text has a directory
			// part: "report" yields an empty directory and counts as remote, while "C:\out\r.dwg"
			// counts as local.
			if (ExternalExportLocation != null)
			{
				return !string.Empty.Equals(Path.GetDirectoryName(TargetFileBox.Text));
			}
			return true;
		}

		// Protected Methods
		protected override void Dispose(bool disposing)
		{
			// Removes each handler added in the constructor and in OnLoad; removing the
			// device-pane handler is harmless when upload mode never added it.
			if (disposing)
			{
				UIEvents.UIAfterCustomDefinitionChanged -= OnCustomDefinitionChanged;
				BrimetoOffice.TheOffice.MainWindow.DevicePane.SelectedApplicationChanged -= OnSelectedApplicationChanged;
				TargetFileBox.BeforeDialogShowEvent -= OnBeforeDialogShow;
				TargetFileBox.GetBrowseFileEditData().ValidateFileEvent -= OnValidateFile;
				if (BrimetoOffice.TheOffice.CurrentProject != null
					&& BrimetoOffice.TheOffice.CurrentProject.VceCoreProject != null
					&& BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Linear != null)
				{
					((Linear)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Linear).LinearUnitChangeEvent -= OnLinearUnitChanged;
				}
				TargetFileBox.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Read before SetUploadMode changes a header, so targetGroupCaption keeps the designer
			// text.
			targetGroupCaption = explorerBar.Groups[TextDecoder.DecodeString("", 61410)].Text;
			// Must precede SetUploadMode and the tab-visibility loop below, both of which read the
			// exporter array.
			LoadExporters();
			// From here on the explorer bar sends element creation through
			// AfterCreateChildElements.
			explorerBar.CreationFilter = this;
			if (((CracksExportCmd)Command).UploadMode)
			{
				SetUploadMode();
				BrimetoOffice.TheOffice.MainWindow.DevicePane.SelectedApplicationChanged += OnSelectedApplicationChanged;
			}
			else
			{
				foreach (UltraTab tab in groupTabs.Tabs)
				{
					tab.Visible = true;
				}
				// Events are off while the selection is cleared, so that step raises no tab
				// events, while the assignment below raises them normally.
				groupTabs.EventManager.AllEventsEnabled = false;
				groupTabs.SelectedTab = null;
				groupTabs.EventManager.AllEventsEnabled = true;
				commandState = (CommandState)OptionsManager.GetObject(TextDecoder.DecodeString("", 63337), new CommandState());
				// The zero value of ExporterGroup means no group was saved, so the first tab is
				// used; otherwise the tab key must equal the group's enum name.
				if (commandState.Group != default(ExporterGroup))
				{
					groupTabs.SelectedTab = groupTabs.Tabs[commandState.Group.ToString()];
				}
				else
				{
					groupTabs.SelectedTab = groupTabs.Tabs[0];
				}
				TargetFileBox.UltraComboEditor.Items.Clear();
				// Rebuilds the target box's drop-down from the saved recent files.
				foreach (string mruFile in commandState.MruFiles)
				{
					ValueListItem item = new ValueListItem();
					item.DataValue = mruFile;
					item.Appearance = TargetFileBox.UltraComboEditor.ItemAppearance;
					TargetFileBox.UltraComboEditor.Items.Add(item);
				}
			}
			// A tab stays visible only if some exporter's Group flags overlap the tab's group; one
			// tab key passes whenever any exporter exists, and with an empty array every tab is
			// hidden.
			int visibleTabs = 0;
			foreach (UltraTab tab in groupTabs.Tabs)
			{
				// Tab keys must parse as ExporterGroup names, case ignored, or Enum.Parse throws
				// during load.
				ExporterGroup group = (ExporterGroup)Enum.Parse(typeof(ExporterGroup), tab.Key, true);
				bool hasExporter = false;
				for (int i = 0; i < exporters.Length; i++)
				{
					if ((exporters[i].Exporter.Group & group) == default(ExporterGroup) && tab.Key != TextDecoder.DecodeString("", 60003))
					{
						continue;
					}
					hasExporter = true;
					break;
				}
				if (hasExporter)
				{
					visibleTabs++;
				}
				else
				{
					tab.Visible = false;
				}
			}
			// With three or fewer visible tabs the strip's height is halved.
			if (visibleTabs <= 3)
			{
				groupTabs.Height = groupTabs.Height / 2;
			}
			int visibleIndex = 0;
			// Enum.GetValues returns values in ascending numeric order, so tabs get VisibleIndex
			// 0, 1, 2... in that order whatever order the designer added them in.
			foreach (int groupValue in Enum.GetValues(typeof(ExporterGroup)))
			{
				foreach (UltraTab tab in groupTabs.Tabs)
				{
					if ((int)Enum.Parse(typeof(ExporterGroup), tab.Key, true) == groupValue)
					{
						tab.VisibleIndex = visibleIndex++;
					}
				}
			}
			// Validation is driven explicitly by ValidateInput, so leaving the path box must not
			// start it.
			TargetFileBox.CausesValidation = false;
			TargetFileBox.UltraComboEditor.CausesValidation = false;
			TargetFileBox.UltraTextEditor.CausesValidation = false;
			TargetFileBox.BeforeDialogShowEvent += OnBeforeDialogShow;
			TargetFileBox.GetBrowseFileEditData().ValidateFileEvent += OnValidateFile;
			// Help wiring needs the running application's help file, so it is skipped in the
			// designer.
			if (!DesignMode)
			{
				helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
				helpProvider.SetHelpNavigator(this, (HelpNavigator)EmbeddedResources.ReadInt(3));
				helpProvider.SetHelpKeyword(this, Command.HelpTopic);
			}
			// A command that supplies its own help display overrides the default help provider.
			ICustomizedShowHelp customizedShowHelp = Command as ICustomizedShowHelp;
			if (customizedShowHelp != null)
			{
				helpProvider.SetCustomHelpShower(this, customizedShowHelp.CustomHelpShower);
			}
		}

		// Private Methods
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CracksExportCmdUI));
			Infragistics.Win.Appearance activeTabAppearance = new Infragistics.Win.Appearance();
			UltraTab ultraTab1 = new UltraTab();
			UltraTab ultraTab2 = new UltraTab();
			UltraTab ultraTab3 = new UltraTab();
			UltraTab ultraTab4 = new UltraTab(true);
			UltraTab ultraTab5 = new UltraTab();
			UltraTab ultraTab6 = new UltraTab();
			UltraTab ultraTab7 = new UltraTab();
			UltraTab ultraTab8 = new UltraTab();
			Brimeto.Vce.UI.Controls.PropertyGrid.PropertyGridColorSettings propertyGridColorSettings = new Brimeto.Vce.UI.Controls.PropertyGrid.PropertyGridColorSettings();
			Infragistics.Win.Appearance explorerBarAppearance = new Infragistics.Win.Appearance();
			UltraExplorerBarGroup formatGroup = new UltraExplorerBarGroup();
			UltraExplorerBarGroup selectionGroup = new UltraExplorerBarGroup();
			UltraExplorerBarGroup targetGroup = new UltraExplorerBarGroup();
			UltraExplorerBarGroup settingsGroup = new UltraExplorerBarGroup();
			Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
			formatContainer = new UltraExplorerBarContainerControl();
			groupTabs = new UltraTabStripControl();
			sharedControlsPage = new UltraTabSharedControlsPage();
			FormatList = new System.Windows.Forms.ListBox();
			selectionContainer = new UltraExplorerBarContainerControl();
			SelectedEntities = new MemberSelection();
			statusProvider = new StatusProvider(components);
			targetContainer = new UltraExplorerBarContainerControl();
			targetPanel = new UltraPanel();
			TargetFileBox = new BrowseFile();
			closeOnFinishCheckBox = new System.Windows.Forms.CheckBox();
			settingsContainer = new UltraExplorerBarContainerControl();
			propertyGrid = new Brimeto.Vce.UI.Controls.PropertyGrid.PropertyGrid();
			helpProvider = new IndependentZHelpProvider();
			explorerBar = new UltraExplorerBar();
			toolTip = new System.Windows.Forms.ToolTip(components);
			imageList = new ImageList(components);
			ButtonPanel.SuspendLayout();
			formatContainer.SuspendLayout();
			((ISupportInitialize)groupTabs).BeginInit();
			groupTabs.SuspendLayout();
			sharedControlsPage.SuspendLayout();
			selectionContainer.SuspendLayout();
			targetContainer.SuspendLayout();
			targetPanel.ClientArea.SuspendLayout();
			targetPanel.SuspendLayout();
			settingsContainer.SuspendLayout();
			((ISupportInitialize)explorerBar).BeginInit();
			explorerBar.SuspendLayout();
			SuspendLayout();
			// ButtonPanel
			resources.ApplyResources(ButtonPanel, TextDecoder.DecodeString("", 59561));
			// Cancel
			resources.ApplyResources(Cancel, TextDecoder.DecodeString("", 58749));
			Cancel.Click += OnCancelClick;
			// Ok
			resources.ApplyResources(Ok, TextDecoder.DecodeString("", 60084));
			Ok.Click += OnOkClick;
			// formatContainer
			formatContainer.Controls.Add(groupTabs);
			resources.ApplyResources(formatContainer, TextDecoder.DecodeString("", 60975));
			formatContainer.Name = TextDecoder.DecodeString("", 60975);
			// groupTabs
			activeTabAppearance.BackColor = Color.FromArgb(EmbeddedResources.ReadInt(31), EmbeddedResources.ReadInt(63), EmbeddedResources.ReadInt(42));
			groupTabs.ActiveTabAppearance = activeTabAppearance;
			groupTabs.Controls.Add(sharedControlsPage);
			resources.ApplyResources(groupTabs, TextDecoder.DecodeString("", 62629));
			groupTabs.Name = TextDecoder.DecodeString("", 62629);
			groupTabs.SharedControls.AddRange(new Control[] { FormatList });
			groupTabs.SharedControlsPage = sharedControlsPage;
			groupTabs.ShowTabListButton = DefaultableBoolean.False;
			groupTabs.Style = (UltraTabControlStyle)EmbeddedResources.ReadInt(13);
			groupTabs.TabLayoutStyle = (TabLayoutStyle)EmbeddedResources.ReadInt(62);
			ultraTab1.Key = TextDecoder.DecodeString("", 63185);
			resources.ApplyResources(ultraTab1, TextDecoder.DecodeString("", 59574));
			ultraTab1.ForceApplyResources = "";
			ultraTab2.Key = TextDecoder.DecodeString("", 61765);
			resources.ApplyResources(ultraTab2, TextDecoder.DecodeString("", 61181));
			ultraTab2.ForceApplyResources = "";
			ultraTab3.Key = TextDecoder.DecodeString("", 59969);
			resources.ApplyResources(ultraTab3, TextDecoder.DecodeString("", 59638));
			ultraTab3.ForceApplyResources = "";
			ultraTab4.Key = TextDecoder.DecodeString("", 57914);
			resources.ApplyResources(ultraTab4, TextDecoder.DecodeString("", 60962));
			ultraTab4.ForceApplyResources = "";
			ultraTab5.Key = TextDecoder.DecodeString("", 57916);
			resources.ApplyResources(ultraTab5, TextDecoder.DecodeString("", 58497));
			ultraTab5.ForceApplyResources = "";
			ultraTab6.Key = TextDecoder.DecodeString("", 60574);
			resources.ApplyResources(ultraTab6, TextDecoder.DecodeString("", 62011));
			ultraTab6.ForceApplyResources = "";
			ultraTab7.Key = TextDecoder.DecodeString("", 57695);
			resources.ApplyResources(ultraTab7, TextDecoder.DecodeString("", 62207));
			ultraTab7.ForceApplyResources = "";
			ultraTab8.Key = TextDecoder.DecodeString("", 60559);
			resources.ApplyResources(ultraTab8, TextDecoder.DecodeString("", 59815));
			ultraTab8.ForceApplyResources = "";
			groupTabs.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2, ultraTab3, ultraTab4, ultraTab5, ultraTab6, ultraTab7, ultraTab8 });
			groupTabs.UseOsThemes = DefaultableBoolean.False;
			// sharedControlsPage
			sharedControlsPage.Controls.Add(FormatList);
			resources.ApplyResources(sharedControlsPage, TextDecoder.DecodeString("", 57423));
			sharedControlsPage.Name = TextDecoder.DecodeString("", 57423);
			// FormatList
			FormatList.CausesValidation = false;
			resources.ApplyResources(FormatList, TextDecoder.DecodeString("", 60983));
			FormatList.Name = TextDecoder.DecodeString("", 60983);
			FormatList.SelectedIndexChanged += OnFormatSelectedIndexChanged;
			FormatList.Validating += OnValidating;
			// selectionContainer
			selectionContainer.Controls.Add(SelectedEntities);
			resources.ApplyResources(selectionContainer, TextDecoder.DecodeString("", 62640));
			selectionContainer.Name = TextDecoder.DecodeString("", 62640);
			// SelectedEntities
			resources.ApplyResources(SelectedEntities, TextDecoder.DecodeString("", 60228));
			SelectedEntities.BackColor = Color.Transparent;
			SelectedEntities.CausesValidation = false;
			SelectedEntities.Name = TextDecoder.DecodeString("", 60228);
			SelectedEntities.StatusProvider = statusProvider;
			SelectedEntities.Validating += OnValidating;
			// statusProvider
			statusProvider.ContainerControl = this;
			// targetContainer
			targetContainer.Controls.Add(targetPanel);
			targetContainer.Controls.Add(closeOnFinishCheckBox);
			resources.ApplyResources(targetContainer, TextDecoder.DecodeString("", 60751));
			targetContainer.Name = TextDecoder.DecodeString("", 60751);
			// targetPanel
			targetPanel.ClientArea.Controls.Add(TargetFileBox);
			resources.ApplyResources(targetPanel, TextDecoder.DecodeString("", 61153));
			targetPanel.Name = TextDecoder.DecodeString("", 61153);
			// TargetFileBox
			TargetFileBox.AllowEmptyString = false;
			resources.ApplyResources(TargetFileBox, TextDecoder.DecodeString("", 63000));
			TargetFileBox.BackColor = Color.Transparent;
			TargetFileBox.CausesValidation = false;
			TargetFileBox.FileDialogType = default(enumFileDialogType);
			TargetFileBox.EditControlType = (Brimeto.Vce.UI.Controls.BrowseFile.enumEditControlType)EmbeddedResources.ReadInt(2);
			TargetFileBox.Name = TextDecoder.DecodeString("", 63000);
			TargetFileBox.OverwritePrompt = false;
			TargetFileBox.StatusProvider = statusProvider;
			// closeOnFinishCheckBox
			resources.ApplyResources(closeOnFinishCheckBox, TextDecoder.DecodeString("", 60840));
			closeOnFinishCheckBox.BackColor = Color.Transparent;
			closeOnFinishCheckBox.Name = TextDecoder.DecodeString("", 60840);
			closeOnFinishCheckBox.UseVisualStyleBackColor = false;
			closeOnFinishCheckBox.CheckedChanged += OnCloseOnFinishChanged;
			// settingsContainer
			settingsContainer.Controls.Add(propertyGrid);
			resources.ApplyResources(settingsContainer, TextDecoder.DecodeString("", 63267));
			settingsContainer.Name = TextDecoder.DecodeString("", 63267);
			// propertyGrid
			propertyGrid.Colors = propertyGridColorSettings;
			propertyGrid.DescriptionVisible = false;
			resources.ApplyResources(propertyGrid, TextDecoder.DecodeString("", 58116));
			propertyGrid.Name = TextDecoder.DecodeString("", 58116);
			propertyGrid.PropertyGridOptionManager = null;
			propertyGrid.ReactivateLastActiveCell = false;
			propertyGrid.SelectionFilterVisible = false;
			propertyGrid.TabStop = false;
			// explorerBar
			explorerBar.AcceptsFocus = DefaultableBoolean.False;
			explorerBar.AnimationEnabled = false;
			explorerBar.AnimationSpeed = (AnimationSpeed)EmbeddedResources.ReadInt(0);
			explorerBarAppearance.Cursor = Cursors.Default;
			explorerBar.Appearance = explorerBarAppearance;
			explorerBar.BorderStyle = (UIElementBorderStyle)EmbeddedResources.ReadInt(2);
			explorerBar.Controls.Add(formatContainer);
			explorerBar.Controls.Add(targetContainer);
			explorerBar.Controls.Add(settingsContainer);
			explorerBar.Controls.Add(selectionContainer);
			resources.ApplyResources(explorerBar, TextDecoder.DecodeString("", 62672));
			formatGroup.Container = formatContainer;
			formatGroup.Key = TextDecoder.DecodeString("", 61577);
			formatGroup.Settings.Style = (GroupStyle)EmbeddedResources.ReadInt(14);
			resources.ApplyResources(formatGroup, TextDecoder.DecodeString("", 59670));
			formatGroup.Visible = false;
			formatGroup.ForceApplyResources = "";
			selectionGroup.Container = selectionContainer;
			selectionGroup.Key = TextDecoder.DecodeString("", 58449);
			selectionGroup.Settings.ContainerHeight = EmbeddedResources.ReadInt(64);
			selectionGroup.Settings.Style = (GroupStyle)EmbeddedResources.ReadInt(14);
			resources.ApplyResources(selectionGroup, TextDecoder.DecodeString("", 59430));
			selectionGroup.ForceApplyResources = "";
			targetGroup.Container = targetContainer;
			targetGroup.Key = TextDecoder.DecodeString("", 57504);
			targetGroup.Settings.ContainerHeight = EmbeddedResources.ReadInt(37);
			targetGroup.Settings.Style = (GroupStyle)EmbeddedResources.ReadInt(14);
			resources.ApplyResources(targetGroup, TextDecoder.DecodeString("", 60128));
			targetGroup.ForceApplyResources = "";
			settingsGroup.Container = settingsContainer;
			settingsGroup.Expanded = false;
			settingsGroup.Key = TextDecoder.DecodeString("", 58211);
			settingsGroup.Settings.ContainerHeight = EmbeddedResources.ReadInt(65);
			settingsGroup.Settings.Style = (GroupStyle)EmbeddedResources.ReadInt(14);
			resources.ApplyResources(settingsGroup, TextDecoder.DecodeString("", 61306));
			settingsGroup.ForceApplyResources = "";
			explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] { formatGroup, selectionGroup, targetGroup, settingsGroup });
			headerAppearance.Cursor = Cursors.Arrow;
			explorerBar.GroupSettings.AppearancesSmall.HeaderAppearance = headerAppearance;
			explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
			explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
			explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
			explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
			explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
			explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
			explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
			explorerBar.GroupSpacing = 4;
			explorerBar.Margins.Bottom = 4;
			explorerBar.Margins.Left = 4;
			explorerBar.Margins.Right = 4;
			explorerBar.Margins.Top = 4;
			explorerBar.Name = TextDecoder.DecodeString("", 62672);
			explorerBar.ShowDefaultContextMenu = false;
			explorerBar.TabStop = false;
			explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
			explorerBar.GroupCollapsing += OnGroupCollapsing;
			explorerBar.GroupCollapsed += OnGroupCollapsed;
			explorerBar.GroupExpanded += OnGroupExpanded;
			// imageList
			imageList.ColorDepth = ColorDepth.Depth8Bit;
			resources.ApplyResources(imageList, TextDecoder.DecodeString("", 62768));
			imageList.TransparentColor = Color.Magenta;
			// CracksExportCmdUI
			AcceptButton = Ok;
			resources.ApplyResources(this, TextDecoder.DecodeString("", 61963));
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = Cancel;
			CausesValidation = false;
			Controls.Add(explorerBar);
			Name = TextDecoder.DecodeString("", 63393);
			Controls.SetChildIndex(ButtonPanel, 0);
			Controls.SetChildIndex(explorerBar, 0);
			ButtonPanel.ResumeLayout(false);
			formatContainer.ResumeLayout(false);
			((ISupportInitialize)groupTabs).EndInit();
			groupTabs.ResumeLayout(false);
			sharedControlsPage.ResumeLayout(false);
			((ISupportInitialize)explorerBar).EndInit();
			explorerBar.ResumeLayout(false);
			selectionContainer.ResumeLayout(false);
			targetContainer.ResumeLayout(false);
			targetContainer.PerformLayout();
			targetPanel.ClientArea.ResumeLayout(false);
			targetPanel.ResumeLayout(false);
			settingsContainer.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void OnPropertyValueChanged(object sender, Brimeto.Vce.UI.Controls.PropertyGrid.PropertyValueChangedEventArgs e)
		{
			// The DWG exporter's extension can depend on its settings, so the target name is
			// recomputed after each edit.
			IExporter exporter = ((FormatListItem)FormatList.SelectedItem).Exporter;
			if (exporter is CracksDwgExporter)
			{
				string oldExtension = fileExtension;
				fileExtension = exporter.DefaultFileExtension;
				UpdateTargetFileName(oldExtension);
			}
			propertyGrid.RefreshData();
		}

		private void OnCustomDefinitionChanged(object sender, UIEventArgs e)
		{
			// Only one tab lists custom definitions, so other tabs ignore definition changes.
			if (groupTabs.ActiveTab.Key == TextDecoder.DecodeString("", 58689))
			{
				FillFormatList(groupTabs.ActiveTab.Key);
			}
		}

		private void OnLinearUnitChanged(object sender)
		{
			// Unit-dependent settings are reloaded so the grid shows values in the new linear
			// unit.
			if (((FormatListItem)FormatList.SelectedItem).Exporter is ExporterBase)
			{
				propertyGrid.ReloadData();
			}
		}

		private void FillFormatList(string groupKey)
		{
			// Without loaded exporters the list is left as it was rather than cleared.
			if (exporters == null)
			{
				return;
			}
			FormatList.Items.Clear();
			ExporterInfo[] exporterInfos = exporters;
			for (int i = 0; i < exporterInfos.Length; i++)
			{
				ExporterInfo exporterInfo = exporterInfos[i];
				// Adds one item for each exporter that is a CracksDwgExporter, in array order.
				if (exporterInfo.Exporter is CracksDwgExporter)
				{
					FormatList.Items.Add(new FormatListItem(exporterInfo));
				}
			}
		}

		private ExporterInfo FindExporter(FileType fileType)
		{
			// Loads lazily because SetUploadMode can run before or after OnLoad has filled the
			// array.
			if (exporters == null)
			{
				LoadExporters();
			}
			ExporterInfo[] exporterInfos = exporters;
			for (int i = 0; i < exporterInfos.Length; i++)
			{
				ExporterInfo exporterInfo = exporterInfos[i];
				// The first exporter whose ExportType matches wins; the custom exporter is tried
				// only after the whole array.
				if (exporterInfo.Exporter.ExportType == fileType)
				{
					return exporterInfo;
				}
			}
			if (customExporter.Exporter.ExportType != fileType)
			{
				return null;
			}
			return customExporter;
		}

		private void OnValidateFile(object sender, ValidateFileEventArgs e)
		{
			Brimeto.Vce.UI.Controls.BrowseFile.BrowseFileEditData editData = sender as Brimeto.Vce.UI.Controls.BrowseFile.BrowseFileEditData;
			// lastDirectory is first set when the browse dialog opens, so changes before that are
			// ignored.
			if (editData == null || lastDirectory == null)
			{
				return;
			}
			string directory = Path.GetDirectoryName(editData.FileNameValue);
			// The prompt appears only when the chosen value is itself an existing directory
			// outside the last directory.
			if (directory != lastDirectory && Directory.Exists(editData.FileNameValue))
			{
				string otherExtension = TextDecoder.DecodeString("", 57887);
				// Both candidates live in the parent directory and are named after its last path
				// segment, one with the current extension and one with a second fixed extension.
				string exportFile = directory + TextDecoder.DecodeString("", 62244) + Path.GetFileNameWithoutExtension(directory) + fileExtension;
				string otherFile = directory + TextDecoder.DecodeString("", 62244) + Path.GetFileNameWithoutExtension(directory) + otherExtension;
				if (File.Exists(exportFile) || File.Exists(otherFile))
				{
					string message = StrongTypedStringTable.CracksExport_FileExistsDialogBoxMessage;
					string caption = StrongTypedStringTable.CracksExport_FileExistsDialogBoxCaption;
					// Declining restores the previous text and leaves lastDirectory unchanged.
					if (VceMessageBox.Show(message, caption, MessageBoxButtons.YesNo, (MessageBoxIcon)EmbeddedResources.ReadInt(66), (MessageBoxDefaultButton)EmbeddedResources.ReadInt(67)) == DialogResult.No)
					{
						DirectoryPath = lastDirectory;
						return;
					}
				}
			}
			// The box receives the directory, not the chosen file name, and becomes the new
			// reference for the next check.
			DirectoryPath = directory;
			lastDirectory = directory;
		}

		private bool ValidateExportData(string fileName)
		{
			IExportInputData inputData;
			IDictionary errors = null;
			string message = null;
			bool result = true;
			ICollectionOfEntities entities;
			// The selected-members collection is disposed at the end of the block, so the input
			// data built from it must not outlive this method.
			using ((IDisposable)(entities = SelectedEntities.SelectedMembers((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject)))
			{
				// A sub-control builds its own input data; only the file name is overwritten from
				// the resolved path.
				if (subControl != null)
				{
					inputData = subControl.SubControlData;
					inputData.FileName = fileName;
				}
				else
				{
					inputData = new CracksExportCmd.ExportInputData(entities, fileName);
				}
				// The exporter fills errors and message by reference; errors stays null unless the
				// exporter sets it.
				ValidationResult validation = ((FormatListItem)FormatList.SelectedItem).Exporter.ValidateData((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, inputData, ref errors, ref message);
				// The enum's zero value means the data passed, and any earlier error markers are
				// cleared.
				if (validation == default(ValidationResult))
				{
					if (subControl != null)
					{
						subControl.SetErrors(null);
					}
					else
					{
						statusProvider.SetError(SelectedEntities, string.Empty);
					}
				}
				else if ((int)validation == EmbeddedResources.ReadInt(0))
				{
					string title = StrongTypedStringTable.CracksExport_ConfirmTitle;
					result = VceMessageBox.ShowQuestionOKCancel(BrimetoOffice.TheOffice.MainWindow.Form, message, title) == DialogResult.OK;
					if (subControl != null)
					{
						subControl.SetErrors(errors);
					}
				}
				else
				{
					// Any other outcome blocks the export; without a sub-control, the errors
					// dictionary is read by key to place the message on the selection or on the
					// path box.
					result = false;
					if (subControl != null)
					{
						subControl.SetErrors(errors);
					}
					else
					{
						if (errors.Contains(TextDecoder.DecodeString("", 61962)))
						{
							statusProvider.SetError(SelectedEntities, (string)errors[TextDecoder.DecodeString("", 61962)]);
						}
						else if (errors.Contains(TextDecoder.DecodeString("", 57811)))
						{
							TargetFileBox.ProvideStatusMessage((string)errors[TextDecoder.DecodeString("", 57811)], (StatusMessageType)EmbeddedResources.ReadInt(0));
						}
						SelectedEntities.CausesValidation = false;
					}
				}
			}
			return result;
		}

		private string ResolveDirectoryPath(string path)
		{
			// Upload targets and remote exports use the text as entered.
			if (((CracksExportCmd)Command).UploadMode)
			{
				return path;
			}
			if (!IsLocalExport())
			{
				return path;
			}
			string exportRoot = SearchPath.ExportAppDataPath;
			string result = path;
			// Empty text becomes the export root and relative text is combined with it, so
			// "cracks\a.dwg" becomes the root joined with "cracks\a.dwg"; rooted paths are
			// returned unchanged.
			if (result == string.Empty)
			{
				result = exportRoot;
			}
			else if (!Path.IsPathRooted(result))
			{
				result = Path.Combine(exportRoot, result);
			}
			return result;
		}

		private void OnBeforeDialogShow(object sender, EventArgs e)
		{
			string directory;
			string exportRoot = SearchPath.ExportAppDataPath;
			// Malformed text makes GetDirectoryName throw, and each of these failures falls back
			// to the export root.
			try
			{
				directory = Path.GetDirectoryName(TargetFileBox.Text);
			}
			catch (ArgumentException)
			{
				directory = exportRoot;
			}
			catch (NotSupportedException)
			{
				directory = exportRoot;
			}
			catch (SecurityException)
			{
				directory = exportRoot;
			}
			// A bare file name has an empty directory part and starts at the export root.
			if (directory == string.Empty)
			{
				directory = exportRoot;
			}
			// A root path gives a null directory, which fails the existence check, so the dialog
			// starts in My Documents, as it does for any folder that no longer exists.
			if (directory != string.Empty && !Directory.Exists(directory))
			{
				directory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			}
			TargetFileBox.InitialDirectory = directory;
			TargetFileBox.ClearFileFilters();
			TargetFileBox.RestoreDirectory = true;
			// Stores the whole text, which OnValidateFile later compares and may restore.
			lastDirectory = TargetFileBox.Text;
		}

		private void OnSelectedApplicationChanged(object sender, EventArgs e)
		{
			NodeSelectedEventArgs nodeSelectedEventArgs = e as NodeSelectedEventArgs;
			// Only node-selection events carry the new root; the command is retargeted and the
			// format list rebuilt for the new application.
			if (nodeSelectedEventArgs != null)
			{
				((CracksExportCmd)Command).SetUploadTarget(BrimetoOffice.TheOffice.MainWindow.DevicePane.SelectedApplication.Device, BrimetoOffice.TheOffice.MainWindow.DevicePane.SelectedApplication, nodeSelectedEventArgs.SelectedRoot);
				SetUploadMode();
			}
		}

		private void OnGroupCollapsed(object sender, GroupEventArgs e)
		{
			// A collapsed group shows the chosen format's name in its header, and expanding one
			// group clears the header again.
			if (e.Group.Key == TextDecoder.DecodeString("", 61193))
			{
				e.Group.Text = FormatList.Text;
			}
		}

		private void OnGroupExpanded(object sender, GroupEventArgs e)
		{
			if (e.Group.Key == TextDecoder.DecodeString("", 60506))
			{
				e.Group.Text = string.Empty;
			}
		}

		private void RunExport(IProgressBarControl progress)
		{
			try
			{
				((System.Windows.Forms.Button)((ProgressForm)progress).Controls[TextDecoder.DecodeString("", 58892)]).Visible = false;
				progress.SetProgress(0);
				// Only a successful export may close the dialog or refresh the device view.
				if (((CracksExportCmd)Command).DoExport(progress))
				{
					if (closeOnFinishCheckBox.Checked)
					{
						CloseCommand();
					}
					if (((CracksExportCmd)Command).UploadMode && ((CracksExportCmd)Command).DeviceCommandRefresh != null)
					{
						((CracksExportCmd)Command).DeviceCommandRefresh.Invoke();
					}
				}
				// The final progress value is set whether or not the export succeeded.
				progress.SetProgress(EmbeddedResources.ReadInt(32));
			}
			catch (Brimeto.Vce.Services.BrimetoConnect.ExternalServiceException ex)
			{
				UseWaitCursor = false;
				VceMessageBox.ShowError(ex.Message);
			}
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			// Filtering shows its own messages and narrows the selection before anything is
			// validated.
			if (!FilterSelection())
			{
				return;
			}
			// Moves focus away from the edit controls before their values are read.
			Ok.Focus();
			// Input checks run first, then the grid's own error state; either one stops the
			// export.
			if (!ValidateInput() || propertyGrid.HasError())
			{
				return;
			}
			Cursor cursor = Cursor;
			try
			{
				try
				{
					// The pause value set here is always reset to 0 in the finally block, even
					// when the export throws.
					HoopsDisplay.UpdateViewsForPauseCache(1);
					Cursor = Cursors.WaitCursor;
					// RunExport runs inside the progress-bar host, which supplies the progress
					// control it reports to.
					BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(new ProgressBarProcessFunction(RunExport), true);
				}
				catch (NoHardwareKeyException)
				{
					Cursor = cursor;
					using (NoHardwareKeyErrorForm errorForm = new NoHardwareKeyErrorForm(Command.Caption))
					{
						errorForm.ShowDialog((System.Windows.Forms.Form)BrimetoOffice.TheOffice.MainWindow);
					}
				}
				catch (CommunicationException ex)
				{
					VceMessageBox.ShowError(ex.Message);
				}
			}
			finally
			{
				HoopsDisplay.UpdateViewsForPauseCache(0);
				Cursor = cursor;
			}
		}

		private void OnCancelClick(object sender, EventArgs e)
		{
			CloseCommand();
		}

		private void OnGroupCollapsing(object sender, CancelableGroupEventArgs e)
		{
			// These three groups cannot be collapsed by the user.
			if (e.Group.Key == TextDecoder.DecodeString("", 62397)
				|| e.Group.Key == TextDecoder.DecodeString("", 63608)
				|| e.Group.Key == TextDecoder.DecodeString("", 57413))
			{
				e.Cancel = true;
			}
		}

		private void OnFormatSelectedIndexChanged(object sender, EventArgs e)
		{
			// The grid is cleared first, so no settings from the previous format remain while the
			// new one is set up.
			propertyGrid.CommonPropertyGridCollection = null;
			// Clearing the selection, as SelectCadTab does with -1, ends here after the grid is
			// cleared.
			if (FormatList.SelectedItem == null)
			{
				return;
			}
			FormatListItem item = (FormatListItem)FormatList.SelectedItem;
			// Each selection replaces the item's exporter with a new CracksDwgExporter, and the
			// rest of this method and later reads of item.Exporter use that instance.
			item.Exporter = new CracksDwgExporter();
			IExporter exporter = ((FormatListItem)FormatList.SelectedItem).Exporter;
			string oldExtension = fileExtension;
			fileExtension = "";
			try
			{
				// A custom exporter needs its definition file set before its extension can be
				// read; a definition that fails to load leaves the extension empty.
				if (exporter is CustomExporterOData)
				{
					((CustomExporterOData)exporter).DefinitionFile = ((FormatListCustomItem)FormatList.SelectedItem).ExportName;
					fileExtension = exporter.DefaultFileExtension;
				}
				else
				{
					fileExtension = exporter.DefaultFileExtension;
				}
			}
			catch (DefinitionSerializationException)
			{
			}
			// An empty extension on a custom item is reported as a bad export definition naming
			// that item.
			if (fileExtension.Length != 0)
			{
				statusProvider.SetError(FormatList, string.Empty);
			}
			else
			{
				FormatListCustomItem customItem = FormatList.SelectedItem as FormatListCustomItem;
				if (customItem != null)
				{
					string exportName = customItem.ExportName;
					statusProvider.SetError(FormatList, string.Format(StrongTypedStringTable.Custom_BadExportDef, exportName));
				}
			}
			// Records the container's original height once, before any sub-control changes it.
			if (selectionContainerHeight <= 0)
			{
				selectionContainerHeight = selectionContainer.Height;
			}
			// Exporters with extended data replace the entity selection with their own control,
			// found by GUID; any earlier sub-control is removed and disposed first.
			if (item.Exporter is IExporterExtendedData)
			{
				if (subControl != null)
				{
					((Control)subControl).Visible = false;
					selectionContainer.Controls.Remove((Control)subControl);
					((Control)subControl).Dispose();
				}
				Guid controlId = ((IExporterExtendedData)item.Exporter).CustomDataControl;
				Control control = (Control)GetSubControl(controlId);
				// The original selection control is hidden rather than removed, so the teardown
				// paths can show it again.
				selectionContainer.Controls[0].Visible = false;
				selectionContainer.Height = control.Height;
				selectionContainer.Controls.Add(control);
				control.Dock = DockStyle.Fill;
				control.BringToFront();
				subControl = (Brimeto.Vce.UI.Interfaces.ICommandSubControl)control;
				// The control blends with a themed background and falls back to the window color
				// without visual styles.
				if (Application.RenderWithVisualStyles)
				{
					control.BackColor = Color.Transparent;
				}
				else
				{
					control.BackColor = SystemColors.Window;
				}
			}
			else if (subControl != null)
			{
				((Control)subControl).Visible = false;
				selectionContainer.Controls.Remove((Control)subControl);
				selectionContainer.Height = selectionContainerHeight;
				selectionContainer.Controls[0].Visible = true;
				((Control)subControl).Dispose();
				subControl = null;
			}
			// Related commands are appended after the base tools: with 3 base tools and 2 related
			// commands the array has 5 entries, with the new buttons at indices 3 and 4.
			if (item.Exporter is IRelatedCommands)
			{
				// Without base tools no related buttons are added and relatedCommands is not
				// updated.
				if (internalTools != null)
				{
					relatedCommands = ((IRelatedCommands)item.Exporter).RelatedCommands;
					ToolBase[] tools = internalTools;
					// Array.Resize allocates a new array and rebinds only tools, so internalTools
					// keeps the base set.
					Array.Resize(ref tools, relatedCommands.Length + internalTools.Length);
					for (int i = 0; i < relatedCommands.Length; i++)
					{
						ButtonTool buttonTool = new ButtonTool(string.Concat(((IBaseCommand)Command).Key, TextDecoder.DecodeString("", 58314), relatedCommands[i]));
						// The command list is indexed by lower-cased name, and each name must
						// resolve or the cast and caption reads fail.
						Brimeto.Vce.UI.Interfaces.ICommand relatedCommand = (Brimeto.Vce.UI.Interfaces.ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList[relatedCommands[i].ToLowerInvariant()];
						buttonTool.SharedProps.Caption = relatedCommand.Caption;
						buttonTool.SharedProps.AppearancesSmall.Appearance.Image = RasterBitmapExtensions.ToBitmap(relatedCommand.ImageSmall, false);
						tools[i + internalTools.Length] = buttonTool;
					}
					Command.InternalTools = tools;
					BrimetoOffice.TheOffice.MainWindow.CommandHost.UpdateCommandTools(Command);
				}
			}
			else if (relatedCommands != null)
			{
				Command.InternalTools = internalTools;
				BrimetoOffice.TheOffice.MainWindow.CommandHost.UpdateCommandTools(Command);
			}
			// Exporters that provide their own overwrite policy turn off the file box's overwrite
			// prompt.
			if (item.Exporter is IExporterOverwritePolicyProvider)
			{
				TargetFileBox.OverwritePrompt = false;
			}
			else
			{
				TargetFileBox.OverwritePrompt = true;
			}
			if (item.Exporter.Settings != null)
			{
				// Defaults are applied only the first time this item's settings are shown;
				// SettingsChanged marks that.
				if (!item.SettingsChanged)
				{
					item.Exporter.Settings.SetDefaultValues((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
					// In upload mode a converting exporter targets the application's version,
					// which can change its extension.
					if (item.Exporter is IUploadConversion && ((CracksExportCmd)Command).UploadMode)
					{
						((IUploadConversion)item.Exporter).RequiredVersion = ((CracksExportCmd)Command).UploadApp.Version;
						fileExtension = exporter.DefaultFileExtension;
					}
				}
				item.SettingsChanged = true;
				propertyGrid.CommonPropertyGridCollection = (CommonPropertyGridCollection)item.Exporter.Settings;
				// The settings group is expanded and sized to the grid's current height.
				explorerBar.Groups[TextDecoder.DecodeString("", 60280)].Expanded = true;
				explorerBar.Groups[TextDecoder.DecodeString("", 60280)].Container.Height = propertyGrid.CurrentGridHeight;
			}
			else
			{
				propertyGrid.CommonPropertyGridCollection = null;
			}
			// The extension is taken again from the exporter, overriding the earlier branches,
			// before the target name is rebuilt from the old one.
			fileExtension = exporter.DefaultFileExtension;
			UpdateTargetFileName(oldExtension);
			statusProvider.SetError(SelectedEntities, string.Empty);
			// Outside upload mode the tab and format are saved as the favorite for that tab, which
			// SelectCadTab reads back.
			if (!((CracksExportCmd)Command).UploadMode)
			{
				string groupKey = groupTabs.SelectedTab.Key;
				string formatName = FormatList.SelectedItem.ToString();
				commandState.Group = (ExporterGroup)Enum.Parse(typeof(ExporterGroup), groupTabs.SelectedTab.Key, true);
				// A missing key reads as null, so the first save adds the entry and later saves
				// overwrite it.
				if (commandState.FavoriteFormats[groupKey] == null)
				{
					commandState.FavoriteFormats.Add(groupKey, formatName);
				}
				else
				{
					commandState.FavoriteFormats[groupKey] = formatName;
				}
				OptionsManager.SetValue(TextDecoder.DecodeString("", 61623), commandState);
			}
		}

		private string GetDefaultFolder(UIProject project)
		{
			string fileName = project.FileName;
			string folder = string.Empty;
			// Project-folder mode or a stored option selects the project data folder.
			if (project.UsingProjectFolder || OptionsManager.GetBool(TextDecoder.DecodeString("", 58167), false))
			{
				folder = SearchPath.ProjectDataFolder;
			}
			else if (fileName.Length > 0)
			{
				folder = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
			}
			// An unsaved project with neither option falls back to the current working directory.
			if (string.IsNullOrEmpty(folder))
			{
				folder = Directory.GetCurrentDirectory();
			}
			return folder;
		}

		private void UpdateTargetFileName(string oldExtension)
		{
			// An empty target is first filled with the default folder, so the suffix check below
			// has text to work on.
			if (TargetFileBox.Text == string.Empty)
			{
				TargetFileBox.Text = GetDefaultFolder(BrimetoOffice.TheOffice.CurrentProject);
			}
			// Same suffix-only removal as in SelectCadTab, applied to the previous exporter's
			// extension.
			if (oldExtension.Length != 0)
			{
				string text = TargetFileBox.Text;
				if (text != string.Empty)
				{
					int position = text.LastIndexOf(oldExtension);
					if (position > -1 && oldExtension.Length + position >= text.Length)
					{
						text = text.Remove(position);
					}
					TargetFileBox.Text = text;
				}
			}
			if (fileExtension.Length != 0)
			{
				string text = TargetFileBox.Text;
				if (text != string.Empty)
				{
					TargetFileBox.Text = text;
				}
			}
		}

		private bool ValidateInput()
		{
			bool valid = true;
			// Old markers are cleared so only this pass's errors remain.
			statusProvider.SetError(FormatList, string.Empty);
			statusProvider.SetError(SelectedEntities, string.Empty);
			TargetFileBox.Text = TargetFileBox.Text.Trim();
			// Each later stage runs only while the earlier ones passed, so at most one kind of
			// error is reported per attempt.
			if (FormatList.SelectedIndex < 0)
			{
				FormatList.CausesValidation = false;
				statusProvider.SetError(FormatList, StrongTypedStringTable.CracksExport_FormatNotSelected);
				valid = false;
			}
			else
			{
				// A non-null problem description from the exporter blocks the export with that
				// text.
				string problem = ((FormatListItem)FormatList.SelectedItem).Exporter.ProblemDescription;
				if (problem != null)
				{
					statusProvider.SetError(FormatList, problem);
					valid = false;
				}
				else
				{
					statusProvider.SetError(FormatList, string.Empty);
				}
			}
			if (valid)
			{
				// Licensed exporters without a valid license show the hardware-key dialog and
				// stop.
				ILicense license = ((FormatListItem)FormatList.SelectedItem).Exporter as ILicense;
				if (license != null && !license.IsLicenseValid())
				{
					using (NoHardwareKeyErrorForm errorForm = new NoHardwareKeyErrorForm(((IExporter)license).Description))
					{
						errorForm.ShowDialog((System.Windows.Forms.Form)BrimetoOffice.TheOffice.MainWindow);
					}
					valid = false;
				}
			}
			// The path box is validated only for local exports; a message of the type given by a
			// stored number counts as an error.
			if (valid && IsLocalExport())
			{
				TargetFileBox.DoValidateInputAndFile();
				if (TargetFileBox.StatusMessage != string.Empty && (int)TargetFileBox.StatusMessageType == EmbeddedResources.ReadInt(0))
				{
					valid = false;
				}
			}
			if (valid)
			{
				// Final check is the exporter's own data validation against the resolved path.
				valid = ValidateExportData(DirectoryPath);
			}
			return valid;
		}

		private void OnValidating(object sender, CancelEventArgs e)
		{
			// Invalid input cancels the focus change on the controls this handler is attached to.
			e.Cancel = !ValidateInput();
		}

		private bool FilterSelection()
		{
			// Keeps only entities that fit the active view and replaces the selection with them;
			// false means the view is unsuitable and the export stops.
			statusProvider.SetError(SelectedEntities, string.Empty);
			List<uint> keptSerials = new List<uint>();
			Brimeto.Vce.Core.Components.Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			object activeView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
			ICollectionOfEntities entities = SelectedEntities.SelectedMembers((IProject)project);
			int removedCount = 0;
			Matrix4D worldToUcs = null;
			// A slice window must show a plan view, whose world-to-UCS matrix places every
			// candidate point within the slab.
			if (activeView is LimitSliceWindow)
			{
				HoopsPlanView planView = ((Hoops2dView)(LimitSliceWindow)activeView).View as HoopsPlanView;
				if (planView != null)
				{
					worldToUcs = planView.WorldToUCS;
				}
				else
				{
					VceMessageBox.ShowError(StrongTypedStringTable.CracksExport_SelectionWarningOfProjectionPlane);
					return false;
				}
				// Cracks, damage areas and images are kept if any point, node or corner lies in
				// the slab; polylines and leaders need a 3D origin in the slab.
				foreach (ISnapIn snapIn in (IEnumerable)entities)
				{
					bool keep = false;
					if (snapIn is CrackElm)
					{
						foreach (CrackElm.CrackPoint crackPoint in ((CrackElm)snapIn).CrackPoints)
						{
							if (IsInsideSlice(worldToUcs, crackPoint.Point))
							{
								keep = true;
								break;
							}
						}
					}
					else if (snapIn is DamageArea)
					{
						foreach (Brimeto.Vce.Geometry.PolySeg.Node.Node node in ((Brimeto.Vce.Alignment.Linestring.Linestring)(DamageArea)snapIn).ComputePolySeg().Nodes().ToList())
						{
							if (IsInsideSlice(worldToUcs, node.Point))
							{
								keep = true;
								break;
							}
						}
					}
					else if (snapIn is OrthoReferencedImage)
					{
						OrthoReferencedImage image = (OrthoReferencedImage)snapIn;
						List<Point3D> corners = new List<Point3D>() { image.UpperLeftGrid, image.UpperRightGrid, image.LowerLeftGrid, image.LowerRightGrid };
						foreach (Point3D corner in corners)
						{
							if (IsInsideSlice(worldToUcs, corner))
							{
								keep = true;
								break;
							}
						}
					}
					else
					{
						PolyLine polyLine = snapIn as PolyLine;
						if (polyLine != null)
						{
							Point3D origin = ((LinearEntity)polyLine).OriginOfUcs;
							if (origin.Is3D && IsInsideSlice(worldToUcs, ((LinearEntity)polyLine).OriginOfUcs))
							{
								keep = true;
							}
						}
						else
						{
							MText mText = snapIn as MText;
							if (mText != null)
							{
								Point3D origin = ((ViewEntityWithExtrusion)mText).OriginOfUcs;
								// Text must also face the plan, its normal parallel to the third
								// row of the view's UCS-to-world matrix.
								if (origin.Is3D
									&& IsInsideSlice(worldToUcs, ((ViewEntityWithExtrusion)mText).OriginOfUcs)
									&& IsParallel(((ViewEntityWithExtrusion)mText).Normal, planView.UCSToWorld.Row(2)))
								{
									keep = true;
								}
							}
							else
							{
								Leader leader = snapIn as Leader;
								// Leaders are kept only when their annotation resolves to text.
								if (leader != null && ((Brimeto.Vce.Core.EntityBase)leader).MyProject().Concordance.Lookup(leader.AnnotationSerial) is MText)
								{
									Point3D origin = ((LinearEntity)leader).OriginOfUcs;
									if (origin.Is3D && IsInsideSlice(worldToUcs, ((LinearEntity)leader).OriginOfUcs))
									{
										keep = true;
									}
								}
							}
						}
					}
					// Entities matching no rule, or failing their test, are counted as removed.
					if (keep)
					{
						keptSerials.Add(((IUnique)snapIn).SerialNumber);
					}
					else
					{
						removedCount++;
					}
				}
			}
			else if (activeView is Hoops2dView)
			{
				// In a 2D view, cracks, images and damage areas are always kept.
				foreach (ISnapIn snapIn in (IEnumerable)entities)
				{
					if (snapIn is CrackElm || snapIn is OrthoReferencedImage)
					{
						keptSerials.Add(((IUnique)snapIn).SerialNumber);
						continue;
					}
					if (snapIn is DamageArea)
					{
						keptSerials.Add(((IUnique)snapIn).SerialNumber);
						continue;
					}
					PolyLine polyLine = snapIn as PolyLine;
					if (polyLine != null)
					{
						Vector3D normal = ((LinearEntity)polyLine).Normal;
						// Polylines, text and leaders are kept only when their normal equals a
						// fixed vector exactly; failures are dropped without being counted.
						if (normal.X == EmbeddedResources.ReadDouble(3) && normal.Y == EmbeddedResources.ReadDouble(3) && normal.Z == EmbeddedResources.ReadDouble(2))
						{
							keptSerials.Add(((IUnique)snapIn).SerialNumber);
						}
						continue;
					}
					MText mText = snapIn as MText;
					if (mText != null)
					{
						Vector3D normal = ((ViewEntityWithExtrusion)mText).Normal;
						if (normal.X == EmbeddedResources.ReadDouble(3) && normal.Y == EmbeddedResources.ReadDouble(3) && normal.Z == EmbeddedResources.ReadDouble(2))
						{
							keptSerials.Add(((IUnique)snapIn).SerialNumber);
						}
						continue;
					}
					Leader leader = snapIn as Leader;
					if (leader != null)
					{
						if (((Brimeto.Vce.Core.EntityBase)leader).MyProject().Concordance.Lookup(leader.AnnotationSerial) is MText)
						{
							Vector3D normal = ((LinearEntity)leader).Normal;
							if (normal.X == EmbeddedResources.ReadDouble(3) && normal.Y == EmbeddedResources.ReadDouble(3) && normal.Z == EmbeddedResources.ReadDouble(2))
							{
								keptSerials.Add(((IUnique)snapIn).SerialNumber);
							}
						}
					}
					else
					{
						// Only entities of other types reach the removal count here.
						removedCount++;
					}
				}
			}
			else
			{
				// Any other view cannot be filtered, so the export stops.
				VceMessageBox.ShowError(StrongTypedStringTable.CracksExport_SelectionWarningOfProjectionPlane);
				return false;
			}
			if (removedCount > 0)
			{
				// The count is shown before the selection is narrowed.
				VceMessageBox.ShowError(string.Concat(removedCount.ToString(), StrongTypedStringTable.CracksExport_SelectionWarningOfRemoval));
			}
			// The selection now holds only the kept serial numbers, which is what the export
			// reads.
			SelectedEntities.SetSelection((IProject)project, keptSerials);
			return true;
		}

		private bool IsInsideSlice(Matrix4D worldToUcs, Point3D point)
		{
			// With the cutting plane off, every point counts as inside.
			if (!InputSettings.ApplyCuttingPlane)
			{
				return true;
			}
			Point3D localPoint = new Point3D(point);
			// After the transform, the local Z gives the point's offset across the slab.
			Matrix4D.TransformPoint(worldToUcs, ref localPoint);
			// The point counts as inside while its Z lies within plus or minus this value,
			// boundaries included.
			double halfThickness = InputSettings.LimitSliceThickness / EmbeddedResources.ReadDouble(6);
			if (localPoint.Z > halfThickness)
			{
				return false;
			}
			if (localPoint.Z < -halfThickness)
			{
				return false;
			}
			return true;
		}

		private bool IsParallel(Vector3D first, Vector3D second)
		{
			// An angle up to the tolerance, or one at or above a second stored limit minus the
			// tolerance, counts as parallel; angles between count as not parallel.
			double tolerance = EmbeddedResources.ReadDouble(20);
			double angle = Math.Abs(Vector3D.ThreeDimensionsAngleBetween(first, second));
			// Both tests are negated comparisons, so a NaN angle also counts as parallel.
			if (!(angle > tolerance))
			{
				return true;
			}
			if (!(angle < EmbeddedResources.ReadDouble(21) - tolerance))
			{
				return true;
			}
			return false;
		}

		private void OnCloseOnFinishChanged(object sender, EventArgs e)
		{
			// Each change is persisted immediately, so the next dialog starts with the same
			// choice.
			OptionsManager.SetValue(TextDecoder.DecodeString("", 61495), closeOnFinishCheckBox.Checked);
		}
	}
}
