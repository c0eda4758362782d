/*
 * A command panel that shades areas of interest on a chosen layer against a chosen surface
 * category and reports the outcome. On load it restores the category, fill transparency and layer
 * from stored options, then fills the collection combo with a none entry plus the name of each
 * collection under the project's takeoff settings. Clicking OK checks that a chosen collection is
 * not empty, stores the settings, then runs a ShadeAreas pass inside one transaction and writes
 * the shaded count and any surface problem into the read-only message box. The constructor
 * subscribes to model-edit and top-command events, and Dispose removes them and saves the settings
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Takeoff.Reports;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Core;

namespace Takeoff.UI
{
	/// <summary>
	/// The Ok, Cancel and ButtonPanel controls used in InitializeComponent come from the CommandUI
	/// base class.
	/// </summary>
	public class ValidateSiteIAreasUI : CommandUI
	{
		/// <summary>
		/// Errors are attached per control and reset by passing an empty string before each check.
		/// </summary>
		private StatusProvider statusProvider;

		private IContainer components;
		private UltraExplorerBar explorerBar;
		private UltraExplorerBarContainerControl collectionContainer;
		private UltraExplorerBarContainerControl messagesContainer;
		private IndependentZHelpProvider helpProvider;
		private RichTextBox messages;
		private UltraExplorerBarContainerControl siteSettingsContainer;
		private Label collectionLabel;
		private NumericEdit transparencyEdit;

		private Label siteModelLayerLabel;
		private Brimeto.Vce.UI.Controls.Layer layer;
		private GroupBox validateAgainstGroup;
		private RadioButton rbSubgrade;
		private RadioButton rbExposed;
		private RadioButton rbBase;
		private ComboBox collectionCombo;
		private RadioButton rbSurface;
		private ButtonTool optionsTool;

		/// <summary>
		/// Localized none caption with a period appended; it is the first combo entry and marks "no
		/// collection" by plain string equality in IsValid and UpdateReport, so a collection with
		/// exactly this name would be treated as none.
		/// </summary>
		private string noneItem;

		/// <summary>
		/// Null when the office has no current project.
		/// </summary>
		private Brimeto.Vce.Core.Components.Project ActiveProject
		{
			get
			{
				if (BrimetoOffice.TheOffice.CurrentProject == null)
					return null;
				return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			}
		}

		public ValidateSiteIAreasUI(ICommand cmd) : base(cmd)
		{
			InitializeComponent();
			// Dispose removes this handler again.
			ModelEvents.EntityEdited += new EventHandler<Brimeto.Vce.Core.EntityEventArgs>(AreasOfInterest_EntityEdited);

			BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += new Brimeto.Sdk.UI.TopCommandChanged_Event(MainWindow_IsTopCommand);

			IUiCommandProcessor obj = BrimetoOffice.TheOffice.CommandProcessor;
			// The options button's key is built from the command key, and ToolClick matches on it;
			// the button borrows the LoadCollection command's small image and caption.
			optionsTool = new ButtonTool(Command.Key + ".OptionsMenu");
			var c = (ICommand)obj.CommandList["LoadCollection"];
			this.Command.InternalTools = new ToolBase[]
			{
				optionsTool
			};
			optionsTool.SharedProps.AppearancesSmall.Appearance.Image = c.ImageSmall.ToBitmap(false);

			noneItem = AssemblyContext.GetResourceString("Validate_Settings.none", true) + ".";
			optionsTool.SharedProps.Caption = c.CleanCaption();
		}


		private void LoadSettings()
		{
			// Stored codes are 0 Base, 1 Exposed, 2 Subgrade, 3 Surface, the same mapping
			// SaveSettings writes; any other value leaves the radio buttons as they are.
			int num = OptionsManager.GetInt("Validate3D.ValidateAgainst", 0);
			switch (num)
			{
			case 0:
				rbBase.Checked = true;
				break;
			case 1:
				rbExposed.Checked = true;
				break;
			case 2:
				rbSubgrade.Checked = true;
				break;
			case 3:
				rbSurface.Checked = true;
				break;
			}

			transparencyEdit.Value = OptionsManager.GetInt("Validate3D.AutogenTransparancy", 0);

			// Zero means no layer was stored, so the layer control keeps its default.
			uint uint_ = OptionsManager.GetUint("Validate3D.LayerSerial", 0);
			if (uint_ > 0)
			{
				layer.SelectBySerialNumber(uint_, ActiveProject);
			}
		}


		private void SaveSettings()
		{
			// Stays 0 (Base) when none of the other three buttons is checked, so Base needs no
			// test of its own.
			int num = 0;
			if (rbExposed.Checked)
			{
				num = 1;
			}
			else
			{
				if (rbSubgrade.Checked)
				{
					num = 2;
				}
				else
				{
					if (rbSurface.Checked)
					{
						num = 3;
					}
				}
			}
			OptionsManager.SetValue("Validate3D.ValidateAgainst", num);
			OptionsManager.SetValue("Validate3D.AutogenTransparancy", Convert.ToInt32(transparencyEdit.Value));
			OptionsManager.SetValue("Validate3D.LayerSerial", layer.SelectedSerialNumber());
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The combo is always reset to the none entry by LoadAOIs, so only the category,
			// transparency and layer carry over between sessions.
			LoadSettings();
			messages.Text = "";
			LoadAOIs();
			// The help file path is only looked up at run time, not in the designer.
			if (!base.DesignMode)
			{
				helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
			}
			helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProvider.SetHelpKeyword(this, "Validate_Command.htm#Validate.05");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ModelEvents.EntityEdited -= this.AreasOfInterest_EntityEdited;
				if (components != null)
					components.Dispose();
				BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= MainWindow_IsTopCommand;
				// Settings are saved on every disposing call, not only after OK.
				SaveSettings();
			}
			base.Dispose(disposing);
		}


		internal void ToolClick(ToolClickEventArgs e)
		{
			// Only the options button's key is acted on; other tools are ignored.
			if (e.Tool.Key == optionsTool.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("LoadCollection");
			}
		}

		private void MainWindow_IsTopCommand()
		{
			BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command);
		}

		/// <summary>
		/// Builds three explorer-bar groups (site settings, collection, messages), sets control
		/// names from resource keys, and wires the Ok, Cancel and GroupCollapsing handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidateSiteIAreasUI));
			Infragistics.Win.Appearance Appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup SiteSettingsGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup AutogenGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup MessagesGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			this.siteSettingsContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.validateAgainstGroup = new System.Windows.Forms.GroupBox();
			this.rbSurface = new System.Windows.Forms.RadioButton();
			this.rbSubgrade = new System.Windows.Forms.RadioButton();
			this.rbExposed = new System.Windows.Forms.RadioButton();
			this.rbBase = new System.Windows.Forms.RadioButton();
			this.siteModelLayerLabel = new System.Windows.Forms.Label();
			this.layer = new Brimeto.Vce.UI.Controls.Layer();
			this.transparencyEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.collectionLabel = new System.Windows.Forms.Label();
			this.collectionContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.collectionCombo = new System.Windows.Forms.ComboBox();
			this.messagesContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.messages = new System.Windows.Forms.RichTextBox();
			this.explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.helpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
			this.ButtonPanel.SuspendLayout();
			this.validateAgainstGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.SuspendLayout();
			//
			//ButtonPanel
			//
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			//
			//Cancel
			//
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new EventHandler(this.Cancel_Click);
			//
			//Ok
			//
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.Click += new EventHandler(this.Ok1_Click);
			//
			//siteSettingsContainer
			//
			this.siteSettingsContainer.Controls.Add(this.validateAgainstGroup);
			this.siteSettingsContainer.Controls.Add(this.siteModelLayerLabel);
			this.siteSettingsContainer.Controls.Add(this.layer);
			this.siteSettingsContainer.Controls.Add(this.transparencyEdit);
			this.siteSettingsContainer.Controls.Add(this.collectionLabel);
			resources.ApplyResources(this.siteSettingsContainer, "agp");
			this.siteSettingsContainer.Name = "agp";
			//
			//validateAgainstGroup
			//
			resources.ApplyResources(this.validateAgainstGroup, "m");
			this.validateAgainstGroup.BackColor = System.Drawing.Color.Transparent;
			this.validateAgainstGroup.Controls.Add(this.rbSurface);
			this.validateAgainstGroup.Controls.Add(this.rbSubgrade);
			this.validateAgainstGroup.Controls.Add(this.rbExposed);
			this.validateAgainstGroup.Controls.Add(this.rbBase);
			this.validateAgainstGroup.Name = "m";
			this.validateAgainstGroup.TabStop = false;
			//
			//RadioButton4
			//
			resources.ApplyResources(this.rbSurface, "RadioButton4");
			this.rbSurface.Name = "RadioButton4";
			this.helpProvider.SetShowHelp(this.rbSurface, ((bool)(resources.GetObject("RadioButton4.ShowHelp"))));
			this.rbSurface.TabStop = true;
			this.rbSurface.UseVisualStyleBackColor = true;
			//
			//RadioButton1
			//
			resources.ApplyResources(this.rbSubgrade, "RadioButton1");
			this.rbSubgrade.Name = "RadioButton1";
			this.rbSubgrade.TabStop = true;
			this.rbSubgrade.UseVisualStyleBackColor = true;
			//
			//rbExposed
			//
			resources.ApplyResources(this.rbExposed, "rbExposed");
			this.rbExposed.Name = "rbExposed";
			this.rbExposed.TabStop = true;
			this.rbExposed.UseVisualStyleBackColor = true;
			//
			//rbBase
			//
			resources.ApplyResources(this.rbBase, "rbBase");
			this.rbBase.Name = "rbBase";
			this.rbBase.TabStop = true;
			this.rbBase.UseVisualStyleBackColor = true;
			//
			//SiteModelLayer
			//
			resources.ApplyResources(this.siteModelLayerLabel, "SiteModelLayer");
			this.siteModelLayerLabel.BackColor = System.Drawing.Color.Transparent;
			this.siteModelLayerLabel.Name = "SiteModelLayer";
			this.helpProvider.SetShowHelp(this.siteModelLayerLabel, ((bool)(resources.GetObject("SiteModelLayer.ShowHelp"))));
			//
			//Layer1
			//
			resources.ApplyResources(this.layer, "Layer1");
			this.layer.BackColor = System.Drawing.Color.Transparent;
			this.layer.Name = "Layer1";
			this.helpProvider.SetShowHelp(this.layer, ((bool)(resources.GetObject("Layer1.ShowHelp"))));
			//
			//transparencyEdit
			//
			resources.ApplyResources(this.transparencyEdit, "agr");
			this.transparencyEdit.InputType = Brimeto.Vce.Interfaces.Units.NumericType.UdtDecimal;
			this.transparencyEdit.MaxValue = 100.0;
			this.transparencyEdit.MinValue = 0.0;
			this.transparencyEdit.Name = "agr";
			this.helpProvider.SetShowHelp(this.transparencyEdit, ((bool)(resources.GetObject("NumericEdit1.ShowHelp"))));
			//
			//collectionLabel
			//
			resources.ApplyResources(this.collectionLabel, "agq");
			this.collectionLabel.BackColor = System.Drawing.Color.Transparent;
			this.collectionLabel.Name = "agq";
			//
			//collectionContainer
			//
			this.collectionContainer.Controls.Add(this.collectionCombo);
			resources.ApplyResources(this.collectionContainer, "agl");
			this.collectionContainer.Name = "agl";
			//
			//collectionCombo
			//
			resources.ApplyResources(this.collectionCombo, "q");
			this.collectionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.collectionCombo.FormattingEnabled = true;
			this.collectionCombo.Name = "q";
			this.collectionCombo.Sorted = true;
			//
			//messagesContainer
			//
			this.messagesContainer.Controls.Add(this.messages);
			resources.ApplyResources(this.messagesContainer, "agm");
			this.messagesContainer.Name = "agm";
			//
			//messages
			//
			resources.ApplyResources(this.messages, "ago");
			this.messages.BackColor = System.Drawing.SystemColors.Control;
			this.messages.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.messages.ForeColor = System.Drawing.SystemColors.ControlText;
			this.messages.Name = "ago";
			this.messages.ReadOnly = true;
			this.helpProvider.SetShowHelp(this.messages, ((bool)(resources.GetObject("objMessages.ShowHelp"))));
			this.messages.TabStop = false;
			//
			//explorerBar
			//
			this.explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			this.explorerBar.AnimationEnabled = false;
			Appearance.Cursor = Cursors.Default;
			this.explorerBar.Appearance = Appearance;
			this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.explorerBar.Controls.Add(this.collectionContainer);
			this.explorerBar.Controls.Add(this.messagesContainer);
			this.explorerBar.Controls.Add(this.siteSettingsContainer);
			resources.ApplyResources(this.explorerBar, "agk");
			//
			//SiteSettingsGroup
			//
			SiteSettingsGroup.Container = this.siteSettingsContainer;
			SiteSettingsGroup.Settings.ContainerHeight = 214;
			SiteSettingsGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(SiteSettingsGroup, "SiteSettingsGroup");
			//
			//AutogenGroup
			//
			AutogenGroup.Container = this.collectionContainer;
			AutogenGroup.Settings.ContainerHeight = 40;
			AutogenGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(AutogenGroup, "AutogenGroup");
			//
			//MessagesGroup
			//
			MessagesGroup.Container = this.messagesContainer;
			MessagesGroup.Settings.ContainerHeight = 120;
			MessagesGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
			MessagesGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(MessagesGroup, "MessagesGroup");
			this.explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
			SiteSettingsGroup,
			AutogenGroup,
			MessagesGroup });
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			this.explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
			this.explorerBar.Margins.Bottom = 6;
			this.explorerBar.Margins.Left = 6;
			this.explorerBar.Margins.Right = 6;
			this.explorerBar.Margins.Top = 6;
			this.explorerBar.Name = "agk";
			this.explorerBar.SettingsKey = "Validate3D.Layout";
			this.explorerBar.ShowDefaultContextMenu = false;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.explorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
			this.explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ExplorerBar;
			this.explorerBar.GroupSpacing = 6;
			this.explorerBar.TabStop = false;
			this.explorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			this.explorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.UltraExplorerBarGroup_GroupCollapsing);
			//
			//Validate3DIAreasUI
			//
			this.AcceptButton = this.Ok;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.Cancel;
			this.Controls.Add(this.explorerBar);
			this.Name = "Validate3DIAreasUI";
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.Controls.SetChildIndex(this.explorerBar, 0);
			this.ButtonPanel.ResumeLayout(false);
			this.validateAgainstGroup.ResumeLayout(false);
			this.validateAgainstGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.ResumeLayout(false);

		}

		private void UpdateReport()
		{
			UserSelection AOI_Collections; // area of interest collection
			string SelectedName;
			List<UserSelection> AreasOfInterest;   // areas of interest to be validated
			ShadeAreas objShade;
			ITransactionControl transactions;
			string strReport;
			string strCategory;

			messages.Clear();

			AOI_Collections = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(ActiveProject).AOI_Collections;
			SelectedName = (string)collectionCombo.SelectedItem;
			AreasOfInterest = new List<UserSelection>();
			// With the none entry, or a name no longer found, the list stays empty and ShadeAreas
			// receives no areas.
			if (SelectedName != noneItem)
			{
				UserSelection selection = FindSelection(AOI_Collections, SelectedName);
				if (selection != null)
					AreasOfInterest.Add(selection);
			}

			objShade = new ShadeAreas(ActiveProject);
			objShade.ShadeLayer = layer.SelectedSerialNumber();
			// The edit is limited to 0–100, so the value fits in a byte.
			objShade.FillTransparency = Convert.ToByte(transparencyEdit.Value);
			objShade.AreasOfInterest = AreasOfInterest;
			// Subgrade is the fallback when no other button is checked, matching code 2 in
			// SaveSettings.
			objShade.Category = LayerSurfaceCategory.Subgrade;
			if (rbBase.Checked)
			{
				objShade.Category = LayerSurfaceCategory.Base;
			}
			else if (rbExposed.Checked)
			{
				objShade.Category = LayerSurfaceCategory.Exposed;
			}
			else if (rbSurface.Checked)
			{
				objShade.Category = LayerSurfaceCategory.Surface;
			}

			transactions = ActiveProject.TransactionManager;
			// Begin and end marks bracket the shading so it is grouped as one command step titled
			// with the caption; Commit is reached only if Create returns normally.
			transactions.AddBeginMark(CommandGranularity.Command, Command.Caption);
			using (TransactMethodCall call = new TransactMethodCall((ITransactionCollector)transactions))
			{
				objShade.Create(true);
				call.Commit();
			}
			transactions.AddEndMark(CommandGranularity.Command);

			// The first line is the shaded count; on a non-success status a second line names the
			// category, where Subgrade and Surface both use the plain Surface text, and only
			// SurfaceMissing or SurfaceIncomplete add that line.
			strReport = string.Format(AssemblyContext.GetResourceString("Validate_Results.AreasShaded", true), objShade.Count) + "\r\n";
			if (objShade.Status != SAStatusCode.Success)
			{
				strCategory = AssemblyContext.GetResourceString("Validate_Results.Surface", true);
				if (objShade.Category == LayerSurfaceCategory.Base)
					strCategory = AssemblyContext.GetResourceString("Validate_Results.BaseSurface", true);
				else if (objShade.Category == LayerSurfaceCategory.Exposed)
					strCategory = AssemblyContext.GetResourceString("Validate_Results.ExposedSurface", true);

				if (objShade.Status == SAStatusCode.SurfaceMissing)
					strReport += string.Format(AssemblyContext.GetResourceString("Validate_Results.SurfaceMissing", true), strCategory) + "\r\n";
				if (objShade.Status == SAStatusCode.SurfaceIncomplete)
					strReport += string.Format(AssemblyContext.GetResourceString("Validate_Results.SurfaceIncomplete", true), strCategory) + "\r\n";
			}

			messages.AppendText(strReport);
			messages.ScrollToCaret();
		}

		/// <summary>
		/// Fails only when the chosen name matches a collection with zero members, putting the
		/// error with the collection's name beside the combo; none or an unmatched name passes.
		/// </summary>
		private bool IsValid()
		{
			UserSelection AOI_Collections;
			UserSelection AreasOfInterest;
			string s;

			statusProvider.SetError(this, "");
			statusProvider.SetError(collectionCombo, "");

			AOI_Collections = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(ActiveProject).AOI_Collections;

			s = (string)collectionCombo.SelectedItem;
			if (s != noneItem)
			{
				AreasOfInterest = FindSelection(AOI_Collections, s);
				if (AreasOfInterest != null)
				{
					if (AreasOfInterest.Count == 0)
					{
						statusProvider.SetError(collectionCombo, string.Format(AssemblyContext.GetResourceString("Validate_Help.HelpSelectionEmpty", true), AreasOfInterest.Name));
						return false;
					}
				}
			}

			return true;
		}


		private void Ok1_Click(Object eventSender, EventArgs eventArgs)
		{
			statusProvider.SetError(this, "");
			statusProvider.SetError(collectionCombo, "");

			// The wait cursor covers validation, saving and shading; a failed check returns before
			// anything is saved or shaded, leaving the error on show.
			using (new PostWaitCursor())
			{
				if (!IsValid())
					return;

				SaveSettings();

				UpdateReport();
			}
		}

		private void Cancel_Click(Object eventSender, EventArgs eventArgs)
		{
			// Nothing is shaded on this path.
			CloseCommand();
		}

		/// <summary>
		/// Linear scan of the root's direct children by exact, case-sensitive name; with duplicate
		/// names the first wins, and null is returned when none matches.
		/// </summary>
		private UserSelection FindSelection(UserSelection aRoot, string aName)
		{
			foreach (UserSelection obj in aRoot)
			{
				if (obj.Name == aName)
				{
					return obj;
				}
			}

			return null;
		}

		/// <summary>
		/// Reload the the collection of AOIs.
		/// </summary>
		public void LoadAOIs()
		{
			UserSelection AOI_Collections;
			AOI_Collections = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(ActiveProject).AOI_Collections;
			statusProvider.SetError(collectionCombo, "");
			// Clearing and refilling resets the choice to none on every reload, including reloads
			// triggered by edits.
			collectionCombo.Items.Clear();
			collectionCombo.Items.Add(noneItem);
			foreach (UserSelection UserSelection1 in AOI_Collections)
				collectionCombo.Items.Add(UserSelection1.Name);
			collectionCombo.SelectedItem = noneItem;
		}

		/// <summary>
		/// Check to see if the AOI currently being modified is invalidated.
		/// </summary>
		private void AreasOfInterest_EntityEdited(object sender, Brimeto.Vce.Core.EntityEventArgs e)
		{
			// Edits whose project is not a core project are ignored. The combo is rebuilt when the
			// edited entity is the collections root itself, or a selection whose name is currently
			// listed in the combo.
			Brimeto.Vce.Core.Components.Project obj = e.Project as Brimeto.Vce.Core.Components.Project;
			if (obj == null)
				return;

			Brimeto.Vce.Interfaces.SnapIn.ISnapIn Parent;
			Parent = obj.Concordance.Lookup(e.EntitySerialNumber);
			if (Parent.SerialNumber == Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(obj).AOI_Collections.SerialNumber)
			{
				LoadAOIs();
				return;
			}

			UserSelection CurrentCollection = obj.Concordance.Lookup(e.EntitySerialNumber) as UserSelection;
			if (CurrentCollection != null)
			{
				if (collectionCombo.Items.Contains(CurrentCollection.Name))
				{
					LoadAOIs();
					return;
				}
			}
		}

		/// <summary>
		/// A group whose resolved settings hide the expansion indicator cannot collapse; all three
		/// groups set it to False, overriding the bar-wide True, so none of them collapses.
		/// </summary>
		private void UltraExplorerBarGroup_GroupCollapsing(Object sender, CancelableGroupEventArgs e)
		{
			if (!e.Group.SettingsResolved.ShowExpansionIndicator)
			{
				e.Cancel = true;
			}
		}
	}
}
