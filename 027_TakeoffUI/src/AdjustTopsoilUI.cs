/*
 * Drives a panel that records which closed polylines are topsoil stripping areas, at what depth,
 * and against which topsoil removal material. The strip depth can be fixed or taken from strata.
 * The constructor builds toolbar tools that launch related commands and subscribes to unit-change
 * and entity-edit events. The Select and Unselect buttons go through UpdateAndSelectLayerOption,
 * and each digitized line goes through HandleLineEndedEvent; both reach ApplyAddRemove.
 * ApplyAddRemove edits each entity's depth user attributes and its membership in a named user
 * selection, then writes the depth and any pending material choice into the takeoff settings.
 * Dispose unhooks the events, ends any line in progress, applies the pending material inside a
 * transaction and saves the panel options.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
	public partial class AdjustTopsoilUI : CommandUI
	{
		/// <summary>
		/// Each internal tool key is the command key plus a fixed suffix, and ToolClick compares
		/// clicks against exactly these keys. Each tool takes its caption and small image from the
		/// registered command it launches. The event subscriptions made here are undone in Dispose.
		/// </summary>
		public AdjustTopsoilUI(Brimeto.Vce.UI.Interfaces.ICommand command) : base(command)
		{
			this.InitializeComponent();
			Project vceProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
			// Overwrites the raw resource key names assigned in InitializeComponent with their
			// localized strings.
			this.m_cCreateLine.NextPointsNote = AssemblyContext.GetResourceString("CenterLineCreationNotNecessarilyParallelNote", true);
			this.m_cCreateLine.NextPointsText = AssemblyContext.GetResourceString("CenterLineCreationText", true);
			SelectionContextMenuHandler contextMenuHandler = new SelectionContextMenuHandler();
			contextMenuHandler.ExcludedCommands = "AdjustTopsoil.ExcludedSelectionCommands";
			this.m_cMemberSelectionCtrl.ButtonContextMenu = (IProvideSelectionMenuItems)contextMenuHandler;
			IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
			this.m_settingsTool = new ButtonTool(base.Command.Key + "FilterTool");
			Brimeto.Vce.UI.Interfaces.ICommand toolCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList[typeof(TakeoffProjectSettings).FullName];
			this.m_settingsTool.SharedProps.Caption = AssemblyContext.GetResourceString("TopsoilSettingsToolCaption", true);
			this.m_settingsTool.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
			this.m_areaTool = new ButtonTool(base.Command.Key + "PolygonTool");
			toolCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["TakeoffCommand.CreateTopsoilDepthAreaCmd"];
			this.m_areaTool.SharedProps.Caption = toolCommand.CleanCaption();
			this.m_areaTool.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
			this.m_polylineTool = new ButtonTool(base.Command.Key + "PolylineTool");
			toolCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["TakeoffCommand.CreateTopsoilDepthPolylineCmd"];
			this.m_polylineTool.SharedProps.Caption = toolCommand.CleanCaption();
			this.m_polylineTool.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
			this.m_adjustTool = new ButtonTool(base.Command.Key + "LinkTool");
			toolCommand = (Brimeto.Vce.UI.Interfaces.ICommand)commandProcessor.CommandList["Takeoff.AdjustTopSoilCommand"];
			this.m_adjustTool.SharedProps.Caption = toolCommand.CleanCaption();
			this.m_adjustTool.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);
			// Exposes the four tools through the owning command; their clicks come back through
			// ToolClick.
			base.Command.InternalTools = new ToolBase[]
			{
				this.m_settingsTool,
				this.m_areaTool,
				this.m_polylineTool,
				this.m_adjustTool
			};
			((Brimeto.Vce.Units.Linear)vceProject.Units.Linear).LinearUnitChangeEvent += this.Object_LinearUnitChangeEvent;
			// Sets the unit shown in the distance edit and the cbFrom caption before the panel is
			// first shown.
			this.UpdateTakeoffOptions(vceProject);
			this.RestoreGroupStates();
			ModelEvents.EntityEdited += this.ModelEvents_EntityEdited;
			this.m_cCreateLine.CommandCaption = command.CleanCaption();
			this.m_cCreateLine.CreateLinePanelHelper = new PolylineCreateLinePanelHelper();
			this.m_cCreateLine.CloseLineMode = CreateLinePanel.CloseLineModes.AlwaysClose;
			this.m_cCreateLine.SetNewButtonAsAcceptButton(this);
			// The coordinate system is locked only at run time, and the member selection control
			// uses the same system as the line panel.
			if (!base.DesignMode)
			{
				this.m_cCreateLine.LockedCoordinateSystem = ((ISpacialContainer)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.Layout)).CoordinateSystemDefinition;
				this.m_cMemberSelectionCtrl.LockedCoordinateSystem = this.m_cCreateLine.LockedCoordinateSystem;
			}
			// Set last, so HandleSizeChanged ignores size changes raised while the constructor is
			// still laying out controls.
			this.m_layoutReady = true;
		}

		/// <summary>
		/// Runs UpdateButtons and CheckData before choosing a depth mode, because CheckData may
		/// create the removal selection. A stored depth of 1.0 or more is read as strata mode,
		/// matching the 1.0 that cbDepthByStrata_CheckedChanged puts into the edit. For example, a
		/// stored 1.0 with the checkbox enabled checks it and returns. A stored 0.3 leaves the box
		/// unchecked and shows 0.3 in the edit.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.UpdateButtons();
			this.CheckData();
			this.m_lblTotalInfo.Text = "";
			this.UpdateDigitizeContainerSize();
			double topsoilRemovalDepth = TakeoffSettings.ProvideObject(this.project).TopsoilRemovalDepth;
			// Resets the remembered manual depth, so strata mode keeps 0 as the value to restore
			// if it is later unchecked.
			this.m_stripDepth = 0.0;
			if (this.cbDepthByStrata.Enabled && topsoilRemovalDepth >= 1.0)
			{
				this.cbDepthByStrata.Checked = true;
				return;
			}
			this.m_stripDepth = topsoilRemovalDepth;
			this.lblStripDepth.Hide();
			this.m_cbDistanceEdit.SetDistance(this.m_stripDepth, this.project);
			// A NaN stored depth is still loaded into the edit, but it is flagged at once with an
			// error.
			if (double.IsNaN(topsoilRemovalDepth))
			{
				this.m_cpStatus.SetError(this.m_cbDistanceEdit, AssemblyContext.GetResourceString("DepthInvalidError", true));
			}
		}

		/// <summary>
		/// Unsubscribes before the remaining teardown, then ends the line in progress, applies any
		/// pending material change and saves options. SaveOptions reads the edit and the line name,
		/// so it must run before components are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ModelEvents.EntityEdited -= this.ModelEvents_EntityEdited;
				UIProject uiproject = BrimetoOffice.TheOffice.CurrentProject;
				// The current project may already be gone by the time the panel is disposed, so
				// each level is null-checked.
				if (uiproject != null)
				{
					Project vceProject = uiproject.VceCoreProject;
					if (vceProject != null)
					{
						((Brimeto.Vce.Units.Linear)vceProject.Units.Linear).LinearUnitChangeEvent -= this.Object_LinearUnitChangeEvent;
					}
				}
				this.m_cCreateLine.EndLine();
				this.ApplyChanges();
				this.SaveOptions();
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns null when no project is open. Most callers here dereference it without a check,
		/// so they assume a project is open.
		/// </summary>
		private Project project
		{
			get
			{
				UIProject uiProject = BrimetoOffice.TheOffice.CurrentProject;
				return (uiProject != null) ? uiProject.VceCoreProject : null;
			}
		}

		/// <summary>
		/// Matches the clicked tool by key. Only the settings tool passes an argument, the settings
		/// type itself. A key that matches none of the four tools is ignored.
		/// </summary>
		internal void ToolClick(ToolClickEventArgs a)
		{
			if (a.Tool.Key == this.m_settingsTool.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(typeof(TakeoffProjectSettings).FullName, new object[]
				{
					typeof(TakeoffProjectSettings)
				});
				return;
			}
			if (a.Tool.Key == this.m_areaTool.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("TakeoffCommand.CreateTopsoilDepthAreaCmd", Array.Empty<object>());
				return;
			}
			if (a.Tool.Key == this.m_polylineTool.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("TakeoffCommand.CreateTopsoilDepthPolylineCmd", Array.Empty<object>());
				return;
			}
			if (a.Tool.Key == this.m_adjustTool.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("Takeoff.AdjustTopSoilCommand", Array.Empty<object>());
			}
		}

		/// <summary>
		/// Designer layout. Builds three explorer bar groups: parameters (no expansion indicator,
		/// height 180), selection (key m_teSelectEntities, height 160) and digitizing (key
		/// m_teDigitizeSelect, height 60). GroupCollapsing and GroupExpanded depend on those keys,
		/// and the first group has none. The distance edit is also wired as the line panel's
		/// numeric control, and validation and line-end events are hooked to ProvideInfoMessage and
		/// HandleLineEndedEvent.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AdjustTopsoilUI));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			UltraExplorerBarGroup ultraExplorerBarGroup = new UltraExplorerBarGroup();
			UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
			UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup();
			this.m_uecParameters = new UltraExplorerBarContainerControl();
			this.cbDepthByStrata = new CheckBox();
			this.cbFrom = new Label();
			this.m_cbDistanceEdit = new DistanceEdit();
			this.m_cpStatus = new StatusProvider(this.components);
			this.lblStripDepth = new Label();
			this.lblStripTo = new Label();
			this.LayerOption = new ComboBoxEntityPicker();
			this.lblTopsoilRemoval = new Label();
			this.DesignDepth = new Label();
			this.m_uecSelectEntities = new UltraExplorerBarContainerControl();
			this.lblTopsoilInfo = new Label();
			this.m_cMemberSelectionCtrl = new MemberSelection();
			this.m_btnSelectButton = new Button();
			this.UnselectButton = new Button();
			this.m_lblTotalInfo = new Label();
			this.m_uecDigitizeSelect = new UltraExplorerBarContainerControl();
			this.m_cCreateLine = new CreateLinePanel();
			this.m_ueBExplorerBar = new UltraExplorerBar();
			this.labelPerpendicular = new Label();
			this.ButtonPanel.SuspendLayout();
			((ISupportInitialize)this.m_ueBExplorerBar).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.ButtonPanel, "ButtonPanel");
			componentResourceManager.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += this.Cancel_Click;
			componentResourceManager.ApplyResources(this.Ok, "Ok");
			this.m_uecParameters.Controls.Add(this.cbDepthByStrata);
			this.m_uecParameters.Controls.Add(this.cbFrom);
			this.m_uecParameters.Controls.Add(this.m_cbDistanceEdit);
			this.m_uecParameters.Controls.Add(this.lblStripDepth);
			this.m_uecParameters.Controls.Add(this.lblStripTo);
			this.m_uecParameters.Controls.Add(this.LayerOption);
			this.m_uecParameters.Controls.Add(this.lblTopsoilRemoval);
			this.m_uecParameters.Controls.Add(this.DesignDepth);
			componentResourceManager.ApplyResources(this.m_uecParameters, "m_uecParameters");
			this.m_uecParameters.Name = "m_uecParameters";
			componentResourceManager.ApplyResources(this.cbDepthByStrata, "cbDepthByStrata");
			this.cbDepthByStrata.BackColor = Color.Transparent;
			this.cbDepthByStrata.Name = "cbDepthByStrata";
			this.cbDepthByStrata.UseVisualStyleBackColor = false;
			this.cbDepthByStrata.CheckedChanged += this.cbDepthByStrata_CheckedChanged;
			componentResourceManager.ApplyResources(this.cbFrom, "cbFrom");
			this.cbFrom.BackColor = Color.Transparent;
			this.cbFrom.Name = "cbFrom";
			componentResourceManager.ApplyResources(this.m_cbDistanceEdit, "m_cbDistanceEdit");
			this.m_cbDistanceEdit.AutoTabInGrid = false;
			this.m_cbDistanceEdit.BackColor = Color.Transparent;
			this.m_cbDistanceEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Move;
			this.m_cbDistanceEdit.DistanceMin = 0.0;
			this.m_cbDistanceEdit.Name = "m_cbDistanceEdit";
			this.m_cbDistanceEdit.ShowCircleCursor = false;
			this.m_cbDistanceEdit.StatusProvider = this.m_cpStatus;
			this.m_cbDistanceEdit.TabsNeeded = 0;
			componentResourceManager.ApplyResources(this.lblStripDepth, "lblStripDepth");
			this.lblStripDepth.BackColor = Color.Transparent;
			this.lblStripDepth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStripDepth.Name = "lblStripDepth";
			componentResourceManager.ApplyResources(this.lblStripTo, "lblStripTo");
			this.lblStripTo.BackColor = Color.Transparent;
			this.lblStripTo.Name = "lblStripTo";
			this.LayerOption.AllowNone = true;
			componentResourceManager.ApplyResources(this.LayerOption, "LayerOption");
			this.LayerOption.BackColor = Color.Transparent;
			this.LayerOption.Name = "LayerOption";
			this.LayerOption.StatusProvider = this.m_cpStatus;
			this.LayerOption.ValueChanged += this.LayerOption_ValueChanged;
			componentResourceManager.ApplyResources(this.lblTopsoilRemoval, "lblTopsoilRemoval");
			this.lblTopsoilRemoval.BackColor = Color.Transparent;
			this.lblTopsoilRemoval.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTopsoilRemoval.Name = "lblTopsoilRemoval";
			componentResourceManager.ApplyResources(this.DesignDepth, "DesignDepth");
			this.DesignDepth.BackColor = Color.Transparent;
			this.DesignDepth.Name = "DesignDepth";
			this.m_uecSelectEntities.Controls.Add(this.lblTopsoilInfo);
			this.m_uecSelectEntities.Controls.Add(this.m_cMemberSelectionCtrl);
			this.m_uecSelectEntities.Controls.Add(this.m_btnSelectButton);
			this.m_uecSelectEntities.Controls.Add(this.UnselectButton);
			this.m_uecSelectEntities.Controls.Add(this.m_lblTotalInfo);
			componentResourceManager.ApplyResources(this.m_uecSelectEntities, "m_uecSelectEntities");
			this.m_uecSelectEntities.Name = "m_uecSelectEntities";
			componentResourceManager.ApplyResources(this.lblTopsoilInfo, "lblTopsoilInfo");
			this.lblTopsoilInfo.BackColor = Color.Transparent;
			this.lblTopsoilInfo.Name = "lblTopsoilInfo";
			componentResourceManager.ApplyResources(this.m_cMemberSelectionCtrl, "m_cMemberSelectionCtrl");
			this.m_cMemberSelectionCtrl.AssumeCtrlAtStart = false;
			this.m_cMemberSelectionCtrl.BackColor = Color.Transparent;
			this.m_cMemberSelectionCtrl.Name = "m_cMemberSelectionCtrl";
			this.m_cMemberSelectionCtrl.StatusProvider = this.m_cpStatus;
			componentResourceManager.ApplyResources(this.m_btnSelectButton, "m_btnSelectButton");
			this.m_btnSelectButton.MinimumSize = new Size(80, 23);
			this.m_btnSelectButton.Name = "m_btnSelectButton";
			this.m_btnSelectButton.UseVisualStyleBackColor = true;
			this.m_btnSelectButton.Click += this.m_btnSelectButton_Click;
			componentResourceManager.ApplyResources(this.UnselectButton, "UnselectButton");
			this.UnselectButton.MinimumSize = new Size(80, 23);
			this.UnselectButton.Name = "UnselectButton";
			this.UnselectButton.UseVisualStyleBackColor = true;
			this.UnselectButton.Click += this.UnselectButton_Click;
			componentResourceManager.ApplyResources(this.m_lblTotalInfo, "m_lblTotalInfo");
			this.m_lblTotalInfo.BackColor = Color.Transparent;
			this.m_lblTotalInfo.ForeColor = SystemColors.ControlText;
			this.m_lblTotalInfo.Name = "m_lblTotalInfo";
			this.m_uecDigitizeSelect.Controls.Add(this.m_cCreateLine);
			componentResourceManager.ApplyResources(this.m_uecDigitizeSelect, "m_uecDigitizeSelect");
			this.m_uecDigitizeSelect.Name = "m_uecDigitizeSelect";
			componentResourceManager.ApplyResources(this.m_cCreateLine, "m_cCreateLine");
			this.m_cCreateLine.AutoIncrementName = true;
			this.m_cCreateLine.BackColor = Color.Transparent;
			this.m_cCreateLine.Name = "m_cCreateLine";
			this.m_cCreateLine.NextPointsNote = "CenterLineCreationNotNecessarilyParallelNote";
			this.m_cCreateLine.NextPointsText = "CenterLineCreationText";
			this.m_cCreateLine.NumericControl = this.m_cbDistanceEdit;
			this.m_cCreateLine.StatusProvider = this.m_cpStatus;
			this.m_cCreateLine.UseCreationCaption = true;
			this.m_cCreateLine.UseElevation = false;
			this.m_cCreateLine.ValidateCreationProperties += this.ProvideInfoMessage;
			this.m_cCreateLine.ApplyCreationProperties += this.HandleLineEndedEvent;
			this.m_cCreateLine.SizeChanged += this.HandleSizeChanged;
			this.m_ueBExplorerBar.AcceptsFocus = DefaultableBoolean.False;
			this.m_ueBExplorerBar.AnimationEnabled = false;
			appearance.Cursor = Cursors.Default;
			this.m_ueBExplorerBar.Appearance = appearance;
			this.m_ueBExplorerBar.BorderStyle = UIElementBorderStyle.None;
			this.m_ueBExplorerBar.Controls.Add(this.m_uecParameters);
			this.m_ueBExplorerBar.Controls.Add(this.m_uecSelectEntities);
			this.m_ueBExplorerBar.Controls.Add(this.m_uecDigitizeSelect);
			componentResourceManager.ApplyResources(this.m_ueBExplorerBar, "m_ueBExplorerBar");
			ultraExplorerBarGroup.Container = this.m_uecParameters;
			ultraExplorerBarGroup.Settings.ContainerHeight = 180;
			ultraExplorerBarGroup.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
			ultraExplorerBarGroup.Settings.Style = GroupStyle.ControlContainer;
			componentResourceManager.ApplyResources(ultraExplorerBarGroup, "m_teBFixParameters");
			ultraExplorerBarGroup2.Container = this.m_uecSelectEntities;
			ultraExplorerBarGroup2.Key = "m_teSelectEntities";
			ultraExplorerBarGroup2.Settings.ContainerHeight = 160;
			componentResourceManager.ApplyResources(ultraExplorerBarGroup2, "m_teSelectEntities");
			ultraExplorerBarGroup3.Container = this.m_uecDigitizeSelect;
			ultraExplorerBarGroup3.Key = "m_teDigitizeSelect";
			ultraExplorerBarGroup3.Settings.ContainerHeight = 60;
			ultraExplorerBarGroup3.Settings.Style = GroupStyle.ControlContainer;
			componentResourceManager.ApplyResources(ultraExplorerBarGroup3, "m_teDigitizeSelect");
			this.m_ueBExplorerBar.Groups.AddRange(new UltraExplorerBarGroup[]
			{
				ultraExplorerBarGroup,
				ultraExplorerBarGroup2,
				ultraExplorerBarGroup3
			});
			this.m_ueBExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
			this.m_ueBExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 3;
			this.m_ueBExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 3;
			this.m_ueBExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 3;
			this.m_ueBExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.m_ueBExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.m_ueBExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.m_ueBExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.m_ueBExplorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
			this.m_ueBExplorerBar.GroupSpacing = 4;
			this.m_ueBExplorerBar.Margins.Bottom = 4;
			this.m_ueBExplorerBar.Margins.Left = 4;
			this.m_ueBExplorerBar.Margins.Right = 4;
			this.m_ueBExplorerBar.Margins.Top = 4;
			this.m_ueBExplorerBar.Name = "m_ueBExplorerBar";
			this.m_ueBExplorerBar.SettingsKey = "";
			this.m_ueBExplorerBar.ShowDefaultContextMenu = false;
			this.m_ueBExplorerBar.TabStop = false;
			this.m_ueBExplorerBar.GroupCollapsing += this.GroupCollapsing;
			this.m_ueBExplorerBar.GroupExpanded += this.GroupExpanded;
			componentResourceManager.ApplyResources(this.labelPerpendicular, "labelPerpendicular");
			this.labelPerpendicular.BackColor = Color.Transparent;
			this.labelPerpendicular.Name = "labelPerpendicular";
			componentResourceManager.ApplyResources(this, "$this");
			this.CancelButton = this.Cancel;
			base.Controls.Add(this.m_ueBExplorerBar);
			this.Name = "AdjustTopsoilUI";
			base.Controls.SetChildIndex(this.ButtonPanel, 0);
			base.Controls.SetChildIndex(this.m_ueBExplorerBar, 0);
			this.ButtonPanel.ResumeLayout(false);
			((ISupportInitialize)this.m_ueBExplorerBar).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// A change of linear unit re-runs UpdateTakeoffOptions, so the edit and its caption follow
		/// the new unit.
		/// </summary>
		private void Object_LinearUnitChangeEvent(object sender)
		{
			this.UpdateTakeoffOptions(this.project);
		}

		/// <summary>
		/// SetThicknessUnits configures the edit and returns the unit's name. The name is
		/// lowercased and inserted into the CbFromLabel format string.
		/// </summary>
		private void UpdateTakeoffOptions(IProject project)
		{
			string text = ThicknessUtilities.SetThicknessUnits(project, this.m_cbDistanceEdit).ToLower();
			this.cbFrom.Text = string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("CbFromLabel", true), text);
		}

		/// <summary>
		/// Events from a non-Project source are ignored. The panel refreshes when the edited entity
		/// is the project's takeoff settings or any earthen material. The second check covers any
		/// TakeoffSettings entity, and the flag stops a second refresh when the first check already
		/// fired.
		/// </summary>
		private void ModelEvents_EntityEdited(object sender, EntityEventArgs a)
		{
			Project project = a.Project as Project;
			if (project == null)
			{
				return;
			}
			ISnapIn snapIn = project.Concordance.Lookup(a.EntitySerialNumber);
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			bool flag = false;
			if (a.EntitySerialNumber == takeoffSettings.SerialNumber || snapIn is EarthenMaterial)
			{
				this.UpdateButtons();
				flag = true;
			}
			takeoffSettings = (snapIn as TakeoffSettings);
			if (takeoffSettings != null)
			{
				if (!flag)
				{
					this.UpdateButtons();
				}
			}
		}

		/// <summary>
		/// Always stores the Depth mode, whatever the strata checkbox state. In strata mode the
		/// stored thickness is therefore the 1.0 placeholder that the edit holds.
		/// </summary>
		private void SaveOptions()
		{
			Project project = this.project;
			if (project != null)
			{
				ConstructionCommandsSettings.TopsoilStrippingReplacement topsoilStrippingReplacementSettings = ConstructionCommandsSettings.ProvideObject(project).TopsoilStrippingReplacementSettings;
				topsoilStrippingReplacementSettings.Mode = ConstructionCommandsSettings.TopsoilStrippingReplacement.Modes.Depth;
				topsoilStrippingReplacementSettings.StrippingThickness = this.m_cbDistanceEdit.Distance;
				topsoilStrippingReplacementSettings.AreaName = this.m_cCreateLine.NameOfLine;
			}
		}

		/// <summary>
		/// The strata checkbox is enabled only when strata exist and the default cut material is a
		/// topsoil-class earthen material. Non-topsoil earthen materials go into the exclusion
		/// list, so the picker offers only topsoil ones; material sets are skipped. If the saved
		/// removal material is one of those topsoil materials, it is selected and nothing is
		/// pending. Otherwise the picker shows none and the change is marked pending, so the next
		/// save writes the picker's value.
		/// </summary>
		private void UpdateButtons()
		{
			bool enableDepth = false;
			bool enableSelect = false;
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.project);
			this.cbDepthByStrata.Enabled = false;
			if (ReportDataGenerator.DoesStrataExist(this.project))
			{
				EarthenMaterial earthenMaterial = this.project.Concordance.Lookup(takeoffSettings.DefaultMaterialCut) as EarthenMaterial;
				if (earthenMaterial != null)
				{
					if (earthenMaterial.ClassType == MaterialClassType.MaterialClassTypeTopsoil)
					{
						this.cbDepthByStrata.Enabled = true;
					}
				}
			}
			// Unchecking raises cbDepthByStrata_CheckedChanged, which shows the edit again with
			// the remembered depth.
			if (!this.cbDepthByStrata.Enabled && this.cbDepthByStrata.Checked)
			{
				this.cbDepthByStrata.Checked = false;
			}
			ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(this.project);
			List<uint> list = new List<uint>();
			bool topsoilRemovalMaterialFound = false;
			foreach (ISnapIn snapIn in constructionMaterialCollection)
			{
				if (snapIn is MaterialSet)
				{
					continue;
				}
				EarthenMaterial earthenMaterial2 = snapIn as EarthenMaterial;
				if (earthenMaterial2 != null)
				{
					if (earthenMaterial2.ClassType != MaterialClassType.MaterialClassTypeTopsoil)
					{
						list.Add(earthenMaterial2.SerialNumber);
					}
					else if (takeoffSettings.TopsoilRemovalMaterial == earthenMaterial2.SerialNumber)
					{
						topsoilRemovalMaterialFound = true;
					}
				}
			}
			// "None" is offered only when the stored material is not a valid topsoil entry.
			this.LayerOption.AllowNone = !topsoilRemovalMaterialFound;
			this.LayerOption.SearchContainer = constructionMaterialCollection.SerialNumber;
			this.LayerOption.NoEntityTextString = NoEntityText.CreateNewCommandAndText;
			this.LayerOption.SetEntityType(typeof(EarthenMaterial), false);
			this.LayerOption.SetExcludedEntities(list);
			this.LayerOption.NewCmdCallback = MaterialSiteManagerCmd.RunThisCmd;
			this.LayerOption.AutoTab = true;
			if (topsoilRemovalMaterialFound)
			{
				this.LayerOption.SelectBySerialNumber(takeoffSettings.TopsoilRemovalMaterial);
				this.m_materialChanged = false;
			}
			else
			{
				this.LayerOption.SelectBySerialNumber(0U);
				this.m_materialChanged = true;
			}
			this.UpdateLayerLabel();
			this.LayerOption.Show();
			this.lblTopsoilRemoval.Hide();
			this.lblStripTo.Text = this.m_stripToText;
			enableDepth = true;
			enableSelect = true;
			this.cbFrom.Enabled = enableDepth;
			this.m_cbDistanceEdit.Enabled = enableDepth;
			this.m_btnSelectButton.Enabled = enableSelect;
			if (!enableSelect)
			{
				this.cbDepthByStrata.Enabled = false;
			}
		}

		/// <summary>
		/// The early return avoids creating a new Font when the style already matches. The Regular
		/// branch clears every style, not just bold.
		/// </summary>
		private void SetBoldLabel(bool bold)
		{
			if (this.DesignDepth.Font.Bold == bold)
			{
				return;
			}
			Font font = this.DesignDepth.Font;
			if (bold)
			{
				this.DesignDepth.Font = new Font(font, FontStyle.Bold);
				return;
			}
			this.DesignDepth.Font = new Font(font, FontStyle.Regular);
		}

		/// <summary>
		/// Builds the resource key TopsoilLayerNot when the picker's serial number is 0, and
		/// TopsoilLayerIs otherwise. It bolds the label in the "not" case and returns true when no
		/// material is chosen.
		/// </summary>
		private bool UpdateLayerLabel()
		{
			bool flag = this.LayerOption.SelectedSerialNumber() == 0U;
			string text = "TopsoilLayer";
			if (flag)
			{
				text += "Not";
			}
			else
			{
				text += "Is";
			}
			this.DesignDepth.Text = AssemblyContext.GetResourceString(text, true);
			this.SetBoldLabel(flag);
			return flag;
		}

		/// <summary>
		/// Clears both error markers and then makes sure the removal selection exists, which may
		/// create it in its own transaction. Only the surface type is requested here.
		/// </summary>
		private void CheckData()
		{
			this.m_cpStatus.SetError(this.m_cbDistanceEdit, string.Empty);
			this.m_cpStatus.SetError(this.m_cMemberSelectionCtrl, string.Empty);
			TopsoilType topsoilType = TopsoilType.eSurface;
			this.m_topsoilSelection = this.GetSelectionByType(topsoilType);
			if (this.m_topsoilSelection == null)
			{
				this.m_cpStatus.SetError(this.m_cbDistanceEdit, AssemblyContext.GetResourceString("TopsoilReservedForEntities", true));
				return;
			}
			if (double.IsNaN(this.m_cbDistanceEdit.Distance))
			{
				this.m_cpStatus.SetError(this.m_cbDistanceEdit, AssemblyContext.GetResourceString("DepthRequired", true));
			}
		}

		/// <summary>
		/// Returns the selection already stored for the type. Otherwise it reuses the first user
		/// selection whose name equals the localized default name, or creates one. Either way it
		/// links the selection into the settings inside one undoable transaction. The undo caption
		/// differs by case: a reused selection gets the name-conflict message, a new one the create
		/// message.
		/// </summary>
		private UserSelection GetSelectionByType(TopsoilType eType)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.project);
			UserSelection userSelection;
			if (eType == TopsoilType.eSurface)
			{
				userSelection = (UserSelection)takeoffSettings.TopsoilRemovalObjects;
			}
			else
			{
				userSelection = (UserSelection)takeoffSettings.TopsoilReplacementObjects;
			}
			if (userSelection != null)
			{
				return userSelection;
			}
			string selectionname;
			if (eType == TopsoilType.eSurface)
			{
				selectionname = AssemblyContext.GetResourceString("TopsoidRemovalSelection", true);
			}
			else
			{
				selectionname = AssemblyContext.GetResourceString("TopsoidReplacementSelection", true);
			}
			StaticSelectionCollection staticSelectionCollection = this.project.GetMemberContainer(MandatoryContainers.Selections) as StaticSelectionCollection;
			UserSelection userSelection2 = null;
			foreach (StaticSelection staticSelection in staticSelectionCollection)
			{
				if (staticSelection is UserSelection)
				{
					if (staticSelection.Name == selectionname)
					{
						userSelection2 = (staticSelection as UserSelection);
						break;
					}
				}
			}
			string text = "";
			if (userSelection2 != null)
			{
				text = string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("TopsoilReservedSelectionAfterNameConflict", true), selectionname);
			}
			else
			{
				text = string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("CreateNewSelection", true), selectionname);
			}
			ITransactionControl transactionManager = this.project.TransactionManager;
			transactionManager.AddBeginMark(CommandGranularity.NewEntities, text);
			using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
			{
				userSelection = this.CreateNewSelection(takeoffSettings, eType, staticSelectionCollection, userSelection2, selectionname);
				transactMethodCall.Commit();
			}
			transactionManager.AddEndMark(CommandGranularity.NewEntities);
			return userSelection;
		}

		/// <summary>
		/// Adds a new user selection only when no matching one was passed in. eArea links it as the
		/// replacement selection and any other type as the removal selection. It must run inside
		/// the caller's transaction.
		/// </summary>
		private UserSelection CreateNewSelection(TakeoffSettings takeoffSettings, TopsoilType eType, StaticSelectionCollection SelectionCollection, UserSelection userSelection, string selectionname)
		{
			if (userSelection == null)
			{
				userSelection = (SelectionCollection.Add(typeof(UserSelection).GUID) as UserSelection);
				userSelection.Name = selectionname;
			}
			if (eType == TopsoilType.eArea)
			{
				takeoffSettings.TopsoilReplacementObjects = userSelection;
			}
			else
			{
				takeoffSettings.TopsoilRemovalObjects = userSelection;
			}
			return userSelection;
		}

		/// <summary>
		/// Returns false and sets an error when the removal selection is missing. In apply mode
		/// without strata, it also fails when the edit already reports a status message or holds
		/// NaN. With checkMembers, it fails when no members are selected. The button path checks
		/// members; the line-validation path does not, since the new line is the member.
		/// </summary>
		private bool CheckSelections(bool bApply, bool byStrata, bool checkMembers)
		{
			this.m_cpStatus.SetError(this, string.Empty);
			if (checkMembers)
			{
				this.m_cpStatus.SetError(this.m_cMemberSelectionCtrl, string.Empty);
			}
			TopsoilType topsoilType = TopsoilType.eSurface;
			this.m_topsoilSelection = this.GetSelectionByType(topsoilType);
			if (this.m_topsoilSelection == null)
			{
				this.m_cpStatus.SetError(this.m_cbDistanceEdit, AssemblyContext.GetResourceString("CannotOpenResourceFile", true));
				return false;
			}
			this.m_lblTotalInfo.Text = "";
			this.m_lblTotalInfo.Refresh();
			if (bApply)
			{
				if (!byStrata)
				{
					if (this.m_cbDistanceEdit.StatusMessage != string.Empty)
					{
						return false;
					}
					if (double.IsNaN(this.m_cbDistanceEdit.Distance))
					{
						this.m_cpStatus.SetError(this.m_cbDistanceEdit, AssemblyContext.GetResourceString("InvalidTopsoilThicknessValue", true));
						return false;
					}
				}
			}
			if (checkMembers)
			{
				if (((ICollection)this.m_cMemberSelectionCtrl.SelectedMembers(this.project)).Count <= 0)
				{
					this.m_cpStatus.SetError(this.m_cMemberSelectionCtrl, AssemblyContext.GetResourceString("RequiredFillAreaErrorMesg", true));
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Entities that are not polysegs, or that produce no computed polyseg, count as invalid.
		/// Unless byStrata is set, empty polysegs are invalid and open ones are counted and
		/// skipped. Each accepted entity gets the current edit depth as its strip-depth attribute,
		/// and a stored plain depth attribute is removed. Either change counts as an override. The
		/// entity is then added to the selection unless it is already a member.
		/// </summary>
		private void AddToCollectionOfPolysegs(ICollectionOfEntities aes, bool byStrata)
		{
			int addedCount = 0;
			int invalidCount = 0;
			int openCount = 0;
			int overriddenCount = 0;
			int alreadySelectedCount = 0;
			foreach (ISnapIn snapIn in aes)
			{
				IPolyseg polyseg = snapIn as IPolyseg;
				if (polyseg == null)
				{
					invalidCount++;
				}
				else
				{
					PolySeg polySeg = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
					if (polySeg == null)
					{
						invalidCount++;
					}
					else
					{
						if (!byStrata)
						{
							if (polySeg.NumberOfNodes == 0U)
							{
								invalidCount++;
								continue;
							}
							if (!polySeg.IsClosed)
							{
								openCount++;
								continue;
							}
						}
						IDictionary<string, object> dictionary = snapIn.UserAttributes();
						bool depthOverridden = false;
						string topsoilStripDepthAttributeKey = TopsoilSurface.TopsoilStripDepthAttributeKey;
						if (!dictionary.ContainsKey(topsoilStripDepthAttributeKey))
						{
							dictionary.Add(topsoilStripDepthAttributeKey, this.m_cbDistanceEdit.Distance);
						}
						else if (Math.Abs((double)dictionary[topsoilStripDepthAttributeKey] - this.m_cbDistanceEdit.Distance) > 0.0001)
						{
							depthOverridden = true;
							dictionary[topsoilStripDepthAttributeKey] = this.m_cbDistanceEdit.Distance;
						}
						if (dictionary.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
						{
							depthOverridden = true;
							dictionary.Remove(TopsoilSurface.TopsoilDepthAttributeKey);
						}
						if (depthOverridden)
						{
							overriddenCount++;
						}
						if (this.m_topsoilSelection.Contains(((IUnique)snapIn).SerialNumber))
						{
							alreadySelectedCount++;
						}
						else
						{
							addedCount++;
							this.m_topsoilSelection.Add(((IUnique)snapIn).SerialNumber);
						}
					}
				}
			}
			// The format receives the number newly added and the selection's total after adding.
			string text = string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("AddPolysegsToSelectionMesgNOverride", true), addedCount, this.m_topsoilSelection.Count);
			if (invalidCount > 0 || openCount > 0 || overriddenCount > 0 || alreadySelectedCount > 0)
			{
				text += "AddPolysegsToSelectionClosed";
				if (invalidCount > 0)
				{
					text += string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("AddPolysegsToSelectionMesgInvalid", true), invalidCount);
				}
				if (openCount > 0)
				{
					text += string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("AddPolysegsToSelectionMesgOpen", true), openCount);
				}
				if (overriddenCount > 0)
				{
					text += string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("AddPolysegsToSelectionMesgOverride", true), overriddenCount);
				}
				// Overridden entities are taken out of the duplicate count so an entity is not
				// reported twice. For example, 3 already selected with 2 overridden reports 1
				// duplicate. A result of zero or below reports nothing.
				alreadySelectedCount -= overriddenCount;
				if (alreadySelectedCount > 0)
				{
					text += string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("AddPolysegsToSelectionDupMessage", true), alreadySelectedCount);
				}
				text += "AddPolysegsToSelectionMesg2";
			}
			this.m_lblTotalInfo.Text = text;
			this.m_lblTotalInfo.Refresh();
		}

		/// <summary>
		/// Only entities already in the selection are changed: both depth attributes are removed
		/// and the entity leaves the selection. Entities not in it are counted and reported through
		/// the duplicate message format.
		/// </summary>
		private void RemoveFromCollection(ICollectionOfEntities aes)
		{
			int removedCount = 0;
			int notSelectedCount = 0;
			foreach (ISnapIn snapIn in aes)
			{
				if (this.m_topsoilSelection.Contains(((IUnique)snapIn).SerialNumber))
				{
					IDictionary<string, object> dictionary = snapIn.UserAttributes();
					string topsoilStripDepthAttributeKey = TopsoilSurface.TopsoilStripDepthAttributeKey;
					if (dictionary.ContainsKey(topsoilStripDepthAttributeKey))
					{
						dictionary.Remove(topsoilStripDepthAttributeKey);
					}
					if (dictionary.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
					{
						dictionary.Remove(TopsoilSurface.TopsoilDepthAttributeKey);
					}
					removedCount++;
					this.m_topsoilSelection.Remove(((IUnique)snapIn).SerialNumber);
				}
				else
				{
					notSelectedCount++;
				}
			}
			string text = string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("RemovePolysegsFromSelectionMesg", true), removedCount, this.m_topsoilSelection.Count);
			if (notSelectedCount > 0)
			{
				text += "RemovePolysegsFromSelectionMesg2";
				text += string.Format(CultureInfo.InvariantCulture, AssemblyContext.GetResourceString("AddPolysegsToSelectionDupMessage", true), notSelectedCount);
				text += "AddPolysegsToSelectionMesg2";
			}
			this.m_lblTotalInfo.Text = text;
			this.m_lblTotalInfo.Refresh();
		}

		/// <summary>
		/// Writes the picker's material to the settings only while a change is pending, using 0
		/// when nothing is selected, and then clears the flag. The caller supplies the transaction.
		/// </summary>
		private void SaveLayersInfo()
		{
			if (!this.m_materialChanged)
			{
				return;
			}
			Project project = this.project;
			if (project == null)
			{
				return;
			}
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
			ISnapIn selectedEntity = this.LayerOption.SelectedEntity();
			uint topsoilRemovalMaterial = (selectedEntity != null) ? ((IUnique)selectedEntity).SerialNumber : 0U;
			takeoffSettings.TopsoilRemovalMaterial = topsoilRemovalMaterial;
			this.m_materialChanged = false;
		}

		/// <summary>
		/// Wraps the pending material write in its own undoable step; Dispose calls it.
		/// </summary>
		private void ApplyChanges()
		{
			Project project = this.project;
			if (project == null)
			{
				return;
			}
			ITransactionControl transactionManager = project.TransactionManager;
			transactionManager.AddBeginMark(CommandGranularity.NewEntities, AssemblyContext.GetResourceString("FilterOrFillCommand", true));
			using (TransactMethodCallCheckEmpty transactMethodCallCheckEmpty = new TransactMethodCallCheckEmpty((ITransactionCollector)transactionManager))
			{
				this.SaveLayersInfo();
				transactMethodCallCheckEmpty.Commit();
			}
			transactionManager.AddEndMark(CommandGranularity.NewEntities);
		}

		/// <summary>
		/// true adds the selected members and false removes them. Validation needs at least one
		/// member. The add or remove and the settings writes form one undoable step, and the wait
		/// cursor is released in finally even if that step throws.
		/// </summary>
		private void UpdateAndSelectLayerOption(bool updateDefaultLayer)
		{
			if (!this.CheckSelections(updateDefaultLayer, this.cbDepthByStrata.Checked, true))
			{
				return;
			}
			ICollectionOfEntities collectionOfEntities = this.m_cMemberSelectionCtrl.SelectedMembers(this.project);
			PostWaitCursor postWaitCursor = new PostWaitCursor();
			try
			{
				ITransactionControl transactionManager = this.project.TransactionManager;
				transactionManager.AddBeginMark(CommandGranularity.NewEntities, AssemblyContext.GetResourceString("SpecifyExistingTopsoilStorageTitle", true));
				using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
				{
					// Passes false for byStrata, so members picked here always go through the
					// closed-polyline checks, even when the strata checkbox is on.
					this.ApplyAddRemove(updateDefaultLayer, collectionOfEntities, false);
					transactMethodCall.Commit();
				}
				transactionManager.AddEndMark(CommandGranularity.NewEntities);
			}
			finally
			{
				if (postWaitCursor != null)
				{
					postWaitCursor.Dispose();
				}
			}
		}

		/// <summary>
		/// The edit depth is written as TopsoilRemovalDepth after removals as well as additions.
		/// OnLoad reads that value back on the next open. The pending material is saved in the same
		/// step.
		/// </summary>
		private void ApplyAddRemove(bool updateDefaultLayer, ICollectionOfEntities aeCollection, bool byStrata)
		{
			if (updateDefaultLayer)
			{
				this.AddToCollectionOfPolysegs(aeCollection, byStrata);
			}
			else
			{
				this.RemoveFromCollection(aeCollection);
			}
			TakeoffSettings.ProvideObject(this.project).TopsoilRemovalDepth = this.m_cbDistanceEdit.Distance;
			this.SaveLayersInfo();
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			base.CloseCommand();
		}

		/// <summary>
		/// A group showing no expansion indicator, here the parameters group, cannot be collapsed.
		/// For the other two groups, the collapsed state is recorded by group key in the
		/// construction command settings.
		/// </summary>
		private void GroupCollapsing(object sender, CancelableGroupEventArgs e)
		{
			if (!e.Group.SettingsResolved.ShowExpansionIndicator)
			{
				e.Cancel = true;
				return;
			}
			ConstructionCommandsSettings.TopsoilStrippingReplacement topsoilStrippingReplacementSettings = ConstructionCommandsSettings.ProvideObject(this.project).TopsoilStrippingReplacementSettings;
			string key = e.Group.Key;
			if (key == "m_teSelectEntities")
			{
				topsoilStrippingReplacementSettings.SelectionCollapsed = true;
			}
			else if (key == "m_teDigitizeSelect")
			{
				topsoilStrippingReplacementSettings.DigitizeCollapsed = true;
			}
		}

		/// <summary>
		/// Mirrors GroupCollapsing and clears the stored collapsed flag for the group's key.
		/// </summary>
		private void GroupExpanded(object sender, GroupEventArgs e)
		{
			ConstructionCommandsSettings.TopsoilStrippingReplacement topsoilStrippingReplacementSettings = ConstructionCommandsSettings.ProvideObject(this.project).TopsoilStrippingReplacementSettings;
			string key = e.Group.Key;
			if (key == "m_teSelectEntities")
			{
				topsoilStrippingReplacementSettings.SelectionCollapsed = false;
			}
			else if (key == "m_teDigitizeSelect")
			{
				topsoilStrippingReplacementSettings.DigitizeCollapsed = false;
			}
		}

		private void m_btnSelectButton_Click(object sender, EventArgs e)
		{
			this.UpdateAndSelectLayerOption(true);
		}

		private void UnselectButton_Click(object sender, EventArgs e)
		{
			this.UpdateAndSelectLayerOption(false);
		}

		/// <summary>
		/// Marks the material as pending; it is written on the next add or remove, or when the
		/// panel is disposed.
		/// </summary>
		private void LayerOption_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			this.m_materialChanged = true;
			this.UpdateLayerLabel();
		}

		/// <summary>
		/// Ignored until construction finishes. The resize is deferred with BeginInvoke so it runs
		/// after the line panel has finished its own size change.
		/// </summary>
		private void HandleSizeChanged(object sender, EventArgs e)
		{
			if (!this.m_layoutReady)
			{
				return;
			}
			base.BeginInvoke(new MethodInvoker(this.UpdateDigitizeContainerSize));
		}

		/// <summary>
		/// Sets only the container's height to the line panel's height and keeps its width. It does
		/// nothing when the heights already match.
		/// </summary>
		private void UpdateDigitizeContainerSize()
		{
			if (this.m_uecDigitizeSelect.Size.Height != this.m_cCreateLine.Size.Height)
			{
				this.m_uecDigitizeSelect.Size = new Size(this.m_uecDigitizeSelect.Size.Width, this.m_cCreateLine.Size.Height);
			}
		}

		/// <summary>
		/// Returns true when validation fails, so a true result means a message is pending. Members
		/// are not checked, because the line being drawn is the member.
		/// </summary>
		private bool ProvideInfoMessage()
		{
			return !this.CheckSelections(true, this.cbDepthByStrata.Checked, false);
		}

		/// <summary>
		/// Wraps the finished line in a transient selection and adds it with byStrata set. That
		/// skips the node and closure checks; the line panel is set to always close lines.
		/// </summary>
		private void HandleLineEndedEvent(ISnapIn line)
		{
			TransientSelection transientSelection = TransientSelection.NewSelection((IProjectInternals)this.project);
			transientSelection.Add(((IUnique)line).SerialNumber);
			this.ApplyAddRemove(true, transientSelection, true);
		}

		/// <summary>
		/// Checking hides the edit, puts the 1.0 placeholder into it, sets the settings flag and
		/// shows the strata label. If the default cut material is topsoil and the picker holds a
		/// different material, the picker switches to it and a change is marked pending. An empty
		/// picker is left as it is. Unchecking restores the remembered manual depth.
		/// </summary>
		private void cbDepthByStrata_CheckedChanged(object sender, EventArgs e)
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.project);
			if (this.cbDepthByStrata.Checked)
			{
				this.m_cbDistanceEdit.SetDistance(1.0, this.project);
				this.m_cbDistanceEdit.Hide();
				takeoffSettings.TopsoilRemovalByStrata = true;
				this.lblStripDepth.Show();
				EarthenMaterial earthenMaterial = this.project.Concordance.Lookup(takeoffSettings.DefaultMaterialCut) as EarthenMaterial;
				if (earthenMaterial != null && earthenMaterial.ClassType == MaterialClassType.MaterialClassTypeTopsoil)
				{
					ISnapIn selectedEntity = this.LayerOption.SelectedEntity();
					if (selectedEntity != null && ((IUnique)selectedEntity).SerialNumber != earthenMaterial.SerialNumber)
					{
						this.LayerOption.SelectBySerialNumber(earthenMaterial.SerialNumber);
						this.m_materialChanged = true;
					}
				}
				return;
			}
			this.m_cbDistanceEdit.Show();
			this.lblStripDepth.Hide();
			this.m_cbDistanceEdit.SetDistance(this.m_stripDepth, this.project);
			takeoffSettings.TopsoilRemovalByStrata = false;
		}

		/// <summary>
		/// Shared error display for the distance edit, material picker, member selection and line
		/// panel; errors are set and cleared per control.
		/// </summary>
		private StatusProvider m_cpStatus;

		private IContainer components;

		private UltraExplorerBar m_ueBExplorerBar;

		private UltraExplorerBarContainerControl m_uecParameters;

		private UltraExplorerBarContainerControl m_uecSelectEntities;

		private Label m_lblTotalInfo;

		private Button m_btnSelectButton;

		private Button UnselectButton;

		private MemberSelection m_cMemberSelectionCtrl;

		private Label lblTopsoilInfo;

		private Label cbFrom;

		private DistanceEdit m_cbDistanceEdit;

		private UltraExplorerBarContainerControl m_uecDigitizeSelect;

		private CreateLinePanel m_cCreateLine;

		private ComboBoxEntityPicker LayerOption;

		private Label lblStripTo;

		private Label DesignDepth;

		private Label labelPerpendicular;

		private Label lblTopsoilRemoval;

		private CheckBox cbDepthByStrata;

		private Label lblStripDepth;

		/// <summary>
		/// Set by CheckData in OnLoad and refreshed by each CheckSelections call.
		/// AddToCollectionOfPolysegs and RemoveFromCollection use it without a null check.
		/// </summary>
		private UserSelection m_topsoilSelection;

		private ButtonTool m_settingsTool;

		private ButtonTool m_areaTool;

		private ButtonTool m_polylineTool;

		private ButtonTool m_adjustTool;

		/// <summary>
		/// True while the picker's material differs from what was last written to the settings.
		/// </summary>
		private bool m_materialChanged;

		private string m_stripToText;

		/// <summary>
		/// Becomes true at the end of the constructor and gates HandleSizeChanged.
		/// </summary>
		private bool m_layoutReady;

		/// <summary>
		/// The manual depth restored when strata mode is unchecked. OnLoad sets it from the stored
		/// depth, or to 0 when strata mode is chosen.
		/// </summary>
		private double m_stripDepth;
	}
}
