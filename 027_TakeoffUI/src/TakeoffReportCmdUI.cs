/*
 * Builds and runs a takeoff quantity report from a panel where the user picks report sections,
 * areas of interest (AOIs), optional cut and fill materials and a report style. On load the
 * material pickers, the AOI list and the styles are filled in. Model edit events and top-command
 * changes keep those controls and the section check boxes in step with the project. OK validates
 * the input, saves options to OptionsManager and project settings, and then CreateReport builds a
 * TakeoffReportSettings and generates data through ReportDataGenerator. It then either exports to
 * Excel or passes a report object to the CreateQuantityReport command; the style decides which
 * path, which sections are locked and whether section choices are saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.Reports;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
  public partial class TakeoffReportCmdUI : CommandUI
  {
    private StatusProvider statusProvider;
    private System.ComponentModel.IContainer components;
    private UltraExplorerBar explorerBar;
    private UltraExplorerBarContainerControl componentsContainer;
    private UltraExplorerBarContainerControl aoiContainer;
    private UltraExplorerBarContainerControl settingsContainer;
    private UltraExplorerBarContainerControl materialContainer;
    private CheckBox volumesCheckBox;
    private CheckBox demolitionCheckBox;
    private Label fillMaterialLabel;
    private Label cutMaterialLabel;
    private CheckBox topsoilCheckBox;
    private CheckBox siteImprovementCheckBox;
    private ButtonTool helpTool;
    private ComboBoxEntityPicker fillMaterialPicker;
    private ComboBoxEntityPicker cutMaterialPicker;
    private ListView aoiListView;
    private ColumnHeader aoiColumnHeader;
    private Label styleLabel;
    private CheckBox includeRemainingAoiCheckBox;
    private Label aoiLabel;
    private ComboBox styleComboBox;
    private IndependentZHelpProvider helpProvider;
    private ButtonTool toggleStyleTool;
    private ButtonTool createReportTool;
    private ButtonTool reportOptionsTool;
    private ButtonTool documentationTool;
    /// <summary>
    /// Report type identifiers passed to ReportManager.CreateReport and to the CreateQuantityReport
    /// and MigrateSettings commands; the condensed one is used only when the selected style is
    /// Condensed, the standard one for every other style.
    /// </summary>
    private System.Guid standardReportGuid = new System.Guid("F7181B68-6C99-437a-A59E-38EAC1F462C8");
    private System.Guid condensedReportGuid = new System.Guid("52F73DFF-3501-4544-A60B-237533030DFE");
    /// <summary>
    /// Key under which SaveOptions stores the selected style in commandsSettings, as the enum's
    /// integer value.
    /// </summary>
    private const string ContentStyleKey = "TakeoffReportUI_ContentStyle";
    private ConstructionCommandsSettings commandsSettings;
    /// <summary>
    /// While true, OnStyleSelectedIndexChanged returns at once, so the style items can be changed
    /// in code without saving or reapplying section check boxes.
    /// </summary>
    private bool suppressStyleChange;
    private CheckBox useMaterialsCheckBox;
    private Button migrateButton;
    /// <summary>
    /// Last style handled by OnStyleSelectedIndexChanged; comparing it with the new style detects a
    /// move into or out of Condensed.
    /// </summary>
    private TakeoffReportStyle previousStyle;

    /// <summary>
    /// Returns null when there is no office or no current project. SaveDefaultMaterials and a few
    /// others check for null, while most callers pass the result straight to
    /// TakeoffSettings.ProvideObject.
    /// </summary>
    private Project CoreProject
    {
      get
      {
        BrimetoOffice office = BrimetoOffice.TheOffice;
        if (office == null)
          return null;
        UIProject project = office.CurrentProject;
        if (project == null)
          return null;
        return project.VceCoreProject;
      }
    }

    /// <summary>
    /// Creates five toolbar buttons whose keys are the command key plus a suffix, so ToolClick can
    /// map a clicked key back to a button. Each caption and small image is copied from the command
    /// registered under the matching ID.
    /// </summary>
    public TakeoffReportCmdUI(ICommand cmd)
      : base(cmd)
    {
      this.helpProvider = new IndependentZHelpProvider();
      this.InitializeComponent();
      IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
      this.toggleStyleTool = new ButtonTool(((IBaseCommand) this.Command).Key + "_ToggleStyle");
      ICommand command = (ICommand) commandProcessor.CommandList[CommandIDString.ToggleReportStyle];
      this.toggleStyleTool.SharedProps.Caption = command.CleanCaption();
      this.toggleStyleTool.SharedProps.AppearancesSmall.Appearance.Image = (object) RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
      this.helpTool = new ButtonTool(((IBaseCommand) this.Command).Key + "_Help");
      command = (ICommand) commandProcessor.CommandList[CommandIDString.CommandHelp];
      this.helpTool.SharedProps.Caption = command.CleanCaption();
      this.helpTool.SharedProps.AppearancesSmall.Appearance.Image = (object) RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
      this.createReportTool = new ButtonTool(((IBaseCommand) this.Command).Key + "_Report");
      command = (ICommand) commandProcessor.CommandList[CommandIDString.CreateQuantityReport];
      this.createReportTool.SharedProps.Caption = command.CleanCaption();
      this.createReportTool.SharedProps.AppearancesSmall.Appearance.Image = (object) RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
      this.reportOptionsTool = new ButtonTool(((IBaseCommand) this.Command).Key + "_Options");
      command = (ICommand) commandProcessor.CommandList[CommandIDString.DisplayReportOptions];
      this.reportOptionsTool.SharedProps.Caption = command.CleanCaption();
      this.reportOptionsTool.SharedProps.AppearancesSmall.Appearance.Image = (object) RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
      this.documentationTool = new ButtonTool(((IBaseCommand) this.Command).Key + "_Documentation");
      command = (ICommand) commandProcessor.CommandList[CommandIDString.ShowQuantityReportDocumentation];
      this.documentationTool.SharedProps.Caption = command.CleanCaption();
      this.documentationTool.SharedProps.AppearancesSmall.Appearance.Image = (object) RasterBitmapExtensions.ToBitmap(command.ImageSmall, false);
      this.Command.InternalTools = new ToolBase[5]
      {
        (ToolBase) this.toggleStyleTool,
        (ToolBase) this.helpTool,
        (ToolBase) this.createReportTool,
        (ToolBase) this.reportOptionsTool,
        (ToolBase) this.documentationTool
      };
      // ModelEvents is a static event source, so this handler keeps the panel alive until Dispose
      // removes it; the TopCommandChanged handler is removed there too.
      ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(this.OnEntityEdited);
      BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += new TopCommandChanged_Event(this.OnTopCommandChanged);
      // Fetched once per panel; SaveOptions writes the chosen style into it.
      this.commandsSettings = ConstructionCommandsSettings.ProvideObject((IProject) this.CoreProject);
    }

    /// <summary>
    /// Lays out four explorer-bar groups, each hosting one container: report sections, areas of
    /// interest, materials, and style settings. Texts and sizes come from the resource manager by
    /// the key strings given, which do not all match the field names: the AOI container uses a
    /// materials key and the materials container uses a components key. The first group has no
    /// expansion indicator, so OnGroupCollapsing keeps it open, and the settings group hides its
    /// header.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (System.ComponentModel.IContainer) new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (TakeoffReportCmdUI));
      Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
      UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
      UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
      UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup();
      UltraExplorerBarGroup ultraExplorerBarGroup4 = new UltraExplorerBarGroup();
      this.componentsContainer = new UltraExplorerBarContainerControl();
      this.volumesCheckBox = new CheckBox();
      this.topsoilCheckBox = new CheckBox();
      this.demolitionCheckBox = new CheckBox();
      this.siteImprovementCheckBox = new CheckBox();
      this.aoiContainer = new UltraExplorerBarContainerControl();
      this.aoiLabel = new Label();
      this.aoiListView = new ListView();
      this.aoiColumnHeader = new ColumnHeader();
      this.includeRemainingAoiCheckBox = new CheckBox();
      this.materialContainer = new UltraExplorerBarContainerControl();
      this.useMaterialsCheckBox = new CheckBox();
      this.cutMaterialLabel = new Label();
      this.cutMaterialPicker = new ComboBoxEntityPicker();
      this.fillMaterialLabel = new Label();
      this.fillMaterialPicker = new ComboBoxEntityPicker();
      this.settingsContainer = new UltraExplorerBarContainerControl();
      this.migrateButton = new Button();
      this.styleLabel = new Label();
      this.styleComboBox = new ComboBox();
      this.explorerBar = new UltraExplorerBar();
      this.statusProvider = new StatusProvider(this.components);
      this.ButtonPanel.SuspendLayout();
      this.componentsContainer.SuspendLayout();
      this.aoiContainer.SuspendLayout();
      this.materialContainer.SuspendLayout();
      this.settingsContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.explorerBar).BeginInit();
      this.explorerBar.SuspendLayout();
      this.SuspendLayout();
      componentResourceManager.ApplyResources((object) this.ButtonPanel, "ButtonPanel");
      this.Cancel.Click += new System.EventHandler(this.OnCancelClick);
      this.Ok.Click += new System.EventHandler(this.OnOkClick);
      this.componentsContainer.Controls.Add((Control) this.volumesCheckBox);
      this.componentsContainer.Controls.Add((Control) this.topsoilCheckBox);
      this.componentsContainer.Controls.Add((Control) this.demolitionCheckBox);
      this.componentsContainer.Controls.Add((Control) this.siteImprovementCheckBox);
      componentResourceManager.ApplyResources((object) this.componentsContainer, "m_TakeoffComponents");
      this.componentsContainer.Name = "m_TakeoffComponents";
      componentResourceManager.ApplyResources((object) this.volumesCheckBox, "m_VolumesCheckBox");
      this.volumesCheckBox.BackColor = Color.Transparent;
      this.volumesCheckBox.Name = "m_VolumesCheckBox";
      this.volumesCheckBox.UseVisualStyleBackColor = false;
      this.volumesCheckBox.CheckedChanged += new System.EventHandler(this.OnVolumesCheckedChanged);
      componentResourceManager.ApplyResources((object) this.topsoilCheckBox, "m_TopsoilCheckbox");
      this.topsoilCheckBox.BackColor = Color.Transparent;
      this.topsoilCheckBox.Name = "m_TopsoilCheckbox";
      this.topsoilCheckBox.UseVisualStyleBackColor = false;
      componentResourceManager.ApplyResources((object) this.demolitionCheckBox, "m_DemolitionCheckbox");
      this.demolitionCheckBox.BackColor = Color.Transparent;
      this.demolitionCheckBox.Name = "m_DemolitionCheckbox";
      this.demolitionCheckBox.UseVisualStyleBackColor = false;
      componentResourceManager.ApplyResources((object) this.siteImprovementCheckBox, "m_SiteImprovementCheckbox");
      this.siteImprovementCheckBox.BackColor = Color.Transparent;
      this.siteImprovementCheckBox.Name = "m_SiteImprovementCheckbox";
      this.siteImprovementCheckBox.UseVisualStyleBackColor = false;
      this.aoiContainer.Controls.Add((Control) this.aoiLabel);
      this.aoiContainer.Controls.Add((Control) this.aoiListView);
      this.aoiContainer.Controls.Add((Control) this.includeRemainingAoiCheckBox);
      componentResourceManager.ApplyResources((object) this.aoiContainer, "m_MaterialContainer");
      this.aoiContainer.Name = "m_MaterialContainer";
      componentResourceManager.ApplyResources((object) this.aoiLabel, "m_AOILabel");
      this.aoiLabel.BackColor = Color.Transparent;
      this.aoiLabel.Name = "m_AOILabel";
      componentResourceManager.ApplyResources((object) this.aoiListView, "TakeoffReportUI_AOIView");
      this.aoiListView.CheckBoxes = true;
      ListView.ColumnHeaderCollection columns = this.aoiListView.Columns;
      ColumnHeader[] columnHeaderArr = new ColumnHeader[1]{ this.aoiColumnHeader };
      columns.AddRange(columnHeaderArr);
      this.aoiListView.HeaderStyle = ColumnHeaderStyle.None;
      this.aoiListView.Name = "TakeoffReportUI_AOIView";
      this.aoiListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.aoiListView.UseCompatibleStateImageBehavior = false;
      this.aoiListView.View = View.Details;
      this.aoiListView.ItemChecked += new ItemCheckedEventHandler(this.OnAoiItemChecked);
      componentResourceManager.ApplyResources((object) this.aoiColumnHeader, "m_AOIColumn");
      componentResourceManager.ApplyResources((object) this.includeRemainingAoiCheckBox, "m_IncludeRemainingAOI");
      this.includeRemainingAoiCheckBox.BackColor = Color.Transparent;
      this.includeRemainingAoiCheckBox.Name = "m_IncludeRemainingAOI";
      this.includeRemainingAoiCheckBox.UseVisualStyleBackColor = false;
      this.includeRemainingAoiCheckBox.CheckedChanged += new System.EventHandler(this.OnIncludeRemainingAoiCheckedChanged);
      this.materialContainer.Controls.Add((Control) this.useMaterialsCheckBox);
      this.materialContainer.Controls.Add((Control) this.cutMaterialLabel);
      this.materialContainer.Controls.Add((Control) this.cutMaterialPicker);
      this.materialContainer.Controls.Add((Control) this.fillMaterialLabel);
      this.materialContainer.Controls.Add((Control) this.fillMaterialPicker);
      componentResourceManager.ApplyResources((object) this.materialContainer, "m_ComponentsContainer");
      this.materialContainer.Name = "m_ComponentsContainer";
      componentResourceManager.ApplyResources((object) this.useMaterialsCheckBox, "m_GenerateMaterialReport");
      this.useMaterialsCheckBox.BackColor = Color.Transparent;
      this.useMaterialsCheckBox.Name = "m_GenerateMaterialReport";
      this.useMaterialsCheckBox.UseVisualStyleBackColor = false;
      this.useMaterialsCheckBox.CheckedChanged += new System.EventHandler(this.OnUseMaterialCheckChanged);
      componentResourceManager.ApplyResources((object) this.cutMaterialLabel, "m_UseMaterialLabel");
      this.cutMaterialLabel.BackColor = Color.Transparent;
      this.cutMaterialLabel.Name = "m_UseMaterialLabel";
      this.cutMaterialPicker.AllowNone = true;
      componentResourceManager.ApplyResources((object) this.cutMaterialPicker, "m_CutMaterialPicker");
      this.cutMaterialPicker.AutoTab = true;
      this.cutMaterialPicker.BackColor = Color.Transparent;
      this.cutMaterialPicker.CustomNoEntityText = "";
      this.cutMaterialPicker.Name = "m_CutMaterialPicker";
      componentResourceManager.ApplyResources((object) this.fillMaterialLabel, "m_FillMaterialLabel");
      this.fillMaterialLabel.BackColor = Color.Transparent;
      this.fillMaterialLabel.Name = "m_FillMaterialLabel";
      this.fillMaterialPicker.AllowNone = true;
      componentResourceManager.ApplyResources((object) this.fillMaterialPicker, "m_FillMaterialPicker");
      this.fillMaterialPicker.AutoTab = true;
      this.fillMaterialPicker.BackColor = Color.Transparent;
      this.fillMaterialPicker.CustomNoEntityText = "";
      this.fillMaterialPicker.Name = "m_FillMaterialPicker";
      this.settingsContainer.Controls.Add((Control) this.migrateButton);
      this.settingsContainer.Controls.Add((Control) this.styleLabel);
      this.settingsContainer.Controls.Add((Control) this.styleComboBox);
      componentResourceManager.ApplyResources((object) this.settingsContainer, "m_SettingsContainer");
      this.settingsContainer.Name = "m_SettingsContainer";
      componentResourceManager.ApplyResources((object) this.migrateButton, "m_MigrateExisting");
      this.migrateButton.Name = "m_MigrateExisting";
      this.migrateButton.UseVisualStyleBackColor = true;
      this.migrateButton.Click += new System.EventHandler(this.OnMigrateClick);
      componentResourceManager.ApplyResources((object) this.styleLabel, "m_SavePreferencesLabel");
      this.styleLabel.BackColor = Color.Transparent;
      this.styleLabel.Name = "m_SavePreferencesLabel";
      componentResourceManager.ApplyResources((object) this.styleComboBox, "m_ComboStyle");
      this.styleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.styleComboBox.FormattingEnabled = true;
      this.styleComboBox.Name = "m_ComboStyle";
      this.styleComboBox.SelectedIndexChanged += new System.EventHandler(this.OnStyleSelectedIndexChanged);
      this.explorerBar.AcceptsFocus = DefaultableBoolean.False;
      this.explorerBar.AnimationEnabled = false;
      appearance.Cursor = Cursors.Default;
      this.explorerBar.Appearance = (AppearanceBase) appearance;
      this.explorerBar.BorderStyle = UIElementBorderStyle.None;
      this.explorerBar.Controls.Add((Control) this.componentsContainer);
      this.explorerBar.Controls.Add((Control) this.aoiContainer);
      this.explorerBar.Controls.Add((Control) this.materialContainer);
      this.explorerBar.Controls.Add((Control) this.settingsContainer);
      componentResourceManager.ApplyResources((object) this.explorerBar, "m_ExplorerBar");
      ultraExplorerBarGroup1.Container = this.componentsContainer;
      ultraExplorerBarGroup1.Settings.ContainerHeight = 92;
      ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
      componentResourceManager.ApplyResources((object) ultraExplorerBarGroup1, "m_ComponentsGroup");
      ultraExplorerBarGroup1.ForceApplyResources = "";
      ultraExplorerBarGroup2.Container = this.aoiContainer;
      ultraExplorerBarGroup2.Settings.ContainerHeight = 61;
      componentResourceManager.ApplyResources((object) ultraExplorerBarGroup2, "m_AOIContainer");
      ultraExplorerBarGroup2.ForceApplyResources = "";
      ultraExplorerBarGroup3.Container = this.materialContainer;
      ultraExplorerBarGroup3.Settings.ContainerHeight = 120;
      componentResourceManager.ApplyResources((object) ultraExplorerBarGroup3, "m_MaterialsGroup");
      ultraExplorerBarGroup3.ForceApplyResources = "";
      ultraExplorerBarGroup4.Container = this.settingsContainer;
      ultraExplorerBarGroup4.Settings.ContainerHeight = 93;
      ultraExplorerBarGroup4.Settings.HeaderVisible = DefaultableBoolean.False;
      componentResourceManager.ApplyResources((object) ultraExplorerBarGroup4, "m_SiteImprovement");
      ultraExplorerBarGroup4.ForceApplyResources = "";
      this.explorerBar.Groups.AddRange(new UltraExplorerBarGroup[4]{ ultraExplorerBarGroup1, ultraExplorerBarGroup2, ultraExplorerBarGroup3, ultraExplorerBarGroup4 });
      this.explorerBar.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.True;
      this.explorerBar.GroupSettings.Style = GroupStyle.ControlContainer;
      this.explorerBar.GroupSpacing = 4;
      this.explorerBar.Margins.Bottom = 4;
      this.explorerBar.Margins.Left = 4;
      this.explorerBar.Margins.Right = 4;
      this.explorerBar.Margins.Top = 4;
      this.explorerBar.Name = "m_ExplorerBar";
      this.explorerBar.SettingsKey = "m_MaterialGroup";
      this.explorerBar.ShowDefaultContextMenu = false;
      this.explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
      this.explorerBar.GroupCollapsing += new GroupCollapsingEventHandler(this.OnGroupCollapsing);
      this.AcceptButton = (IButtonControl) this.Ok;
      componentResourceManager.ApplyResources((object) this, "$this");
      this.CancelButton = (IButtonControl) this.Cancel;
      this.Controls.Add((Control) this.explorerBar);
      this.Name = "TakeoffReportCmdUI";
      this.Controls.SetChildIndex((Control) this.ButtonPanel, 0);
      this.Controls.SetChildIndex((Control) this.explorerBar, 0);
      this.ButtonPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize) this.explorerBar).EndInit();
      this.explorerBar.ResumeLayout(false);
      this.componentsContainer.ResumeLayout(false);
      this.componentsContainer.PerformLayout();
      this.aoiContainer.ResumeLayout(false);
      this.aoiContainer.PerformLayout();
      this.materialContainer.ResumeLayout(false);
      this.materialContainer.PerformLayout();
      this.settingsContainer.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Copies the panel state into a new TakeoffReportSettings and stops at the first failure:
    /// either the user cancels the missing-boundary prompt or GenerateReportData returns false.
    /// Excel styles export and then close the command unless the progress bar was cancelled; the
    /// other styles go to ShowReport, which closes the command itself.
    /// </summary>
    private void CreateReport()
    {
      // The EnableMessages command runs with true only when the volumes or topsoil section is
      // requested; after that, a cancelled progress bar stops the run before any settings are
      // built.
      if (this.volumesCheckBox.Checked || this.topsoilCheckBox.Checked)
        ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(CommandIDString.EnableMessages, new object[1]{ (object) true });
      if (CYRAREX_ProgressBar.Cancelled)
        return;
      TakeoffReportSettings takeoffReportSettings = new TakeoffReportSettings();
      takeoffReportSettings.Style = this.GetSelectedStyle();
      takeoffReportSettings.PrintVolumesSection = this.volumesCheckBox.Checked;
      takeoffReportSettings.PrintTopsoilSection = this.topsoilCheckBox.Checked;
      takeoffReportSettings.PrintDemolitionSection = this.demolitionCheckBox.Checked;
      takeoffReportSettings.PrintSiteImprovementQuantitiesSection = this.siteImprovementCheckBox.Checked;
      // Checked list items are matched back to AOI selections by name. An item whose name matches
      // no selection is dropped, so AreasOfInterest can be shorter than the number of checked
      // items.
      UserSelection aoiCollections = TakeoffSettings.ProvideObject(this.CoreProject).AOI_Collections;
      List<UserSelection> userSelectionList = new List<UserSelection>();
      foreach (ListViewItem listViewItem in this.aoiListView.CheckedItems)
      {
        UserSelection selection = this.FindAreaOfInterest(aoiCollections, listViewItem);
        if (selection != null)
          userSelectionList.Add(selection);
      }
      takeoffReportSettings.AreasOfInterest = userSelectionList;
      takeoffReportSettings.UseMaterials = this.useMaterialsCheckBox.Checked;
      takeoffReportSettings.IncludeRemainingAOI = this.includeRemainingAoiCheckBox.Checked;
      // Materials are read only when UseMaterials is set. A picker selection that is not an
      // EarthenMaterial, or no selection at all, gives null through the as cast.
      if (takeoffReportSettings.UseMaterials)
      {
        ISnapIn selectedEntity = this.cutMaterialPicker.SelectedEntity();
        takeoffReportSettings.NativeMaterial = selectedEntity as EarthenMaterial;
        selectedEntity = this.fillMaterialPicker.SelectedEntity();
        takeoffReportSettings.BorrowMaterial = selectedEntity as EarthenMaterial;
      }
      // The boundary prompt is evaluated first, so no report data is generated when the user
      // cancels it.
      if (this.CancelForMissingBoundary(takeoffReportSettings) || !this.GenerateReportData(takeoffReportSettings))
        return;
      if (this.IsExcelStyle)
      {
        this.LaunchExcelReport(takeoffReportSettings);
        if (CYRAREX_ProgressBar.Cancelled)
          return;
        this.CloseCommand();
      }
      else
      {
        TakeoffReportStyle style = takeoffReportSettings.Style;
        // For Standard and Summary only, each Overexcavate row's AOI text is cut at its first '\0'
        // character, and a null AOI becomes an empty string; for example "North\0extra" becomes
        // "North".
        if ((style == TakeoffReportStyle.Standard || style == TakeoffReportStyle.Summary) && takeoffReportSettings.ReportData != null && (takeoffReportSettings.ReportData.Overexcavate != null && takeoffReportSettings.ReportData.Overexcavate.Count > 0))
        {
          foreach (QuantitiesDataSet.OverexcavateRow overexcavateRow in takeoffReportSettings.ReportData.Overexcavate.Rows)
            overexcavateRow.AOI = (overexcavateRow.AOI == null ? (string) null : overexcavateRow.AOI.Split(new char[1]{ '\0' })[0]) ?? string.Empty;
        }
        this.ShowReport(takeoffReportSettings);
      }
    }

    /// <summary>
    /// Reads KeepIsopachs and IndividualSiteRegions from a report definition by initializing a
    /// report object used only for that purpose; if no definition is found, the settings keep their
    /// defaults. It then generates the data set. It returns true only when data was produced and
    /// the user did not cancel the AOI error prompt.
    /// </summary>
    private bool GenerateReportData(TakeoffReportSettings settings)
    {
      if (settings == null)
        return false;
      if (settings.Style == TakeoffReportStyle.Condensed)
      {
        // The Condensed style reads its flags from a condensed report; every other style, the
        // Excel ones included, uses the definition in the else branch.
        ReportDefinition reportDefinition = ReportManager.GetReportDefinitions((IProject) this.CoreProject).FirstOrDefault<ReportDefinition>((Func<ReportDefinition, bool>) (d => d.ReportDefinitionGuid.ToString() == "{C3BFCAAF-EC14-4ea4-A202-24A18C930BD8}"));
        if (reportDefinition != null)
        {
          TakeoffReportCondensed abstractReport = new TakeoffReportCondensed(this.CoreProject);
          abstractReport.InitializeSettings((IReportDefinition) reportDefinition);
          settings.KeepIsopachs = abstractReport.SaveDifferenceModel;
          settings.IndividualSiteRegions = abstractReport.IndividualSiteRegions;
        }
      }
      else
      {
        ReportDefinition reportDefinition = ReportManager.GetReportDefinitions((IProject) this.CoreProject).FirstOrDefault<ReportDefinition>((Func<ReportDefinition, bool>) (d => d.ReportDefinitionGuid.ToString() == "{A3B92C72-FFE5-4ee8-9322-39E95B97B9DA}"));
        if (reportDefinition != null)
        {
          // For Detailed, the definition's active PDF layout file is switched before the report
          // reads its settings.
          if (settings.Style == TakeoffReportStyle.Detailed)
            reportDefinition.SetActiveLayoutFile(ReportFormat.PDF, "TakeoffDetailed.xls");
          TakeoffReport abstractReport = new TakeoffReport(this.CoreProject);
          abstractReport.InitializeSettings((IReportDefinition) reportDefinition);
          settings.KeepIsopachs = abstractReport.SaveDifferenceModel;
          settings.IndividualSiteRegions = abstractReport.IndividualSiteRegions;
        }
      }
      // The progress title is set before the cancel check, so a cancelled run still shows this
      // command's caption.
      CYRAREX_ProgressBar.Title = this.Command.Caption;
      if (CYRAREX_ProgressBar.Cancelled)
        return false;
      ReportDataGenerator reportDataGenerator = new ReportDataGenerator(this.CoreProject);
      IQuantitiesDataSet reportData = reportDataGenerator.GenerateReportData(settings, true, true);
      // When KeepIsopachs is set, the message lists each AOI error on its own line under a
      // heading; otherwise a single calculation error text is shown. Pressing Cancel returns false
      // at once and does not reset the Cancelled flag.
      if (reportDataGenerator.AOIError != null && reportDataGenerator.AOIError.Count > 0)
      {
        string message;
        if (settings.KeepIsopachs)
        {
          message = AssemblyContext.GetResourceString("strAreaOfInterest", true) + "\n";
          foreach (string str in reportDataGenerator.AOIError)
            message = message + "\n" + str;
        }
        else
          message = AssemblyContext.GetResourceString("strCalculationError", true);
        if (VceMessageBox.Show(message + "\n\n" + AssemblyContext.GetResourceString("strProceedWithoutData", true), this.Command.CleanCaption(), MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK)
          return false;
      }
      // The Cancelled flag is cleared on this path and on success, so a later run does not stop at
      // its first cancel check.
      if (reportData == null)
      {
        CYRAREX_ProgressBar.Cancelled = false;
        return false;
      }
      settings.ReportData = reportData;
      settings.DensityFactorsArePercent = reportDataGenerator.DensityFactorsArePercent;
      CYRAREX_ProgressBar.Cancelled = false;
      return true;
    }

    /// <summary>
    /// ExcelStandard and ExcelDetailed share ExcelReport, and the detailed flag is the only
    /// difference; GenericExcel uses TakeoffReportCreator_Excel, and any other style does nothing.
    /// An error box appears only when the export call returned true and its ErrorMessage is not
    /// empty.
    /// </summary>
    private void LaunchExcelReport(TakeoffReportSettings settings)
    {
      switch (this.GetSelectedStyle())
      {
        case TakeoffReportStyle.ExcelStandard:
        case TakeoffReportStyle.ExcelDetailed:
          ExcelReport excelReport = new ExcelReport(this.CoreProject);
          // KeepIsopachs is read from a definition here, in the same way as GenerateReportData,
          // before the Excel export uses the settings.
          ReportDefinition reportDefinition = ReportManager.GetReportDefinitions((IProject) this.CoreProject).FirstOrDefault<ReportDefinition>((Func<ReportDefinition, bool>) (d => d.ReportDefinitionGuid.ToString() == "877CA450-5137-41c6-AB0F-7DE79F58BA5E"));
          if (reportDefinition != null)
          {
            TakeoffReport abstractReport = new TakeoffReport(this.CoreProject);
            abstractReport.InitializeSettings((IReportDefinition) reportDefinition);
            settings.KeepIsopachs = abstractReport.SaveDifferenceModel;
          }
          excelReport.InitializeSettings(reportDefinition);
          if (!excelReport.CreateExcelReport(settings, this.GetSelectedStyle() == TakeoffReportStyle.ExcelDetailed) || excelReport.ErrorMessage.Length <= 0)
            break;
          VceMessageBox.Show((IWin32Window) BrimetoOffice.TheOffice.MainWindow, AssemblyContext.GetResourceString("strExportedToExcelTitle", true), AssemblyContext.GetResourceString("strExcelError", true), excelReport.ErrorMessage, true, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          break;
        case TakeoffReportStyle.GenericExcel:
          TakeoffReportCreator_Excel creatorExcel = new TakeoffReportCreator_Excel(this.CoreProject);
          if (!creatorExcel.LaunchReport(settings))
            break;
          if (creatorExcel.ErrorMessage.Length <= 0)
            break;
          VceMessageBox.Show((IWin32Window) BrimetoOffice.TheOffice.MainWindow, AssemblyContext.GetResourceString("strExportedToExcelTitle", true), AssemblyContext.GetResourceString("strExcelError", true), creatorExcel.ErrorMessage, true, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          break;
      }
    }

    /// <summary>
    /// Creates the report object through ReportManager using the identifier for the selected style
    /// and copies the settings into it. After closing this command, it runs CreateQuantityReport
    /// with that object as the only parameter.
    /// </summary>
    private void ShowReport(TakeoffReportSettings settings)
    {
      object[] parameters = (object[]) null;
      if (this.GetSelectedStyle() == TakeoffReportStyle.Condensed)
      {
        TakeoffReportCondensed condensedReport = ReportManager.CreateReport(this.condensedReportGuid, (IProject) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject) as TakeoffReportCondensed;
        condensedReport.SetProperties(settings);
        parameters = new object[1]{ (object) condensedReport };
      }
      else
      {
        TakeoffReport report = ReportManager.CreateReport(this.standardReportGuid, (IProject) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject) as TakeoffReport;
        report.SetProperties(settings);
        parameters = new object[1]{ (object) report };
      }
      this.CloseCommand();
      BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(CommandIDString.CreateQuantityReport, false, parameters);
    }

    /// <summary>
    /// Returns the item whose DataValue equals the style. When no item matches it falls back to the
    /// first item, and it returns null only when the combo box is empty.
    /// </summary>
    private ValueListItem FindStyleItem(TakeoffReportStyle style)
    {
      foreach (ValueListItem valueListItem in this.styleComboBox.Items)
      {
        if (style == (TakeoffReportStyle) valueListItem.DataValue)
          return valueListItem;
      }
      if (this.styleComboBox.Items.Count > 0)
        return (ValueListItem) this.styleComboBox.Items[0];
      return (ValueListItem) null;
    }

    /// <summary>
    /// Returns the serial number of the first material whose name matches exactly, or 0 when none
    /// does; if names are duplicated, the first match wins.
    /// </summary>
    private uint FindMaterialSerialNumber(string name)
    {
      ConstructionMaterialCollection materialCollection = TakeoffSettings.ProvideConstructionMaterialCollection((IProject) this.CoreProject);
      uint num = 0;
      foreach (MaterialBase materialBase in (EntityContainerBase) materialCollection)
      {
        if (materialBase.Name == name)
        {
          num = materialBase.SerialNumber;
          break;
        }
      }
      return num;
    }

    /// <summary>
    /// Points both pickers at the project's construction material collection, limited to
    /// EarthenMaterial, with New wired to the material site manager. Every Fill-class earthen
    /// material is excluded from the fill picker. Fill-class materials are excluded from the cut
    /// picker only when strata surfaces exist, and the current default cut is always kept. Example:
    /// Fill materials 5 and 9, default cut 5, strata present: cut excludes [9], fill excludes [5,
    /// 9]; without strata, cut excludes nothing.
    /// </summary>
    private void SetUpMaterialPickers()
    {
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CoreProject);
      ConstructionMaterialCollection materialCollection = TakeoffSettings.ProvideConstructionMaterialCollection((IProject) this.CoreProject);
      List<uint> excludedCutMaterials = new List<uint>();
      List<uint> excludedFillMaterials = new List<uint>();
      bool strataFound;
      // HasStrataSurfaces sets found and its return value together, so both flags are always equal
      // and the test reduces to "strata surfaces exist".
      bool hasStrata = this.HasStrataSurfaces(out strataFound);
      foreach (ISnapIn snapIn in (EntityContainerBase) materialCollection)
      {
        // Material sets are skipped, and so is any entry that is not an EarthenMaterial.
        if (!(snapIn is MaterialSet))
        {
          EarthenMaterial earthenMaterial = snapIn as EarthenMaterial;
          if (earthenMaterial != null)
          {
            if (earthenMaterial.ClassType == MaterialClassType.Fill)
            {
              if (strataFound && hasStrata && earthenMaterial.SerialNumber != takeoffSettings.DefaultMaterialCut)
                excludedCutMaterials.Add(earthenMaterial.SerialNumber);
              excludedFillMaterials.Add(earthenMaterial.SerialNumber);
            }
          }
        }
      }
      this.cutMaterialPicker.SearchContainer = ((SnapInTransact) materialCollection).SerialNumber;
      this.cutMaterialPicker.NewCmdCallback = new NewCmdDelegate(MaterialSiteManagerCmd.RunThisCmd);
      this.cutMaterialPicker.SetEntityType(typeof (EarthenMaterial), false);
      this.cutMaterialPicker.SetExcludedEntities((IList<uint>) excludedCutMaterials);
      this.fillMaterialPicker.SearchContainer = ((SnapInTransact) materialCollection).SerialNumber;
      this.fillMaterialPicker.NewCmdCallback = new NewCmdDelegate(MaterialSiteManagerCmd.RunThisCmd);
      this.fillMaterialPicker.SetEntityType(typeof (EarthenMaterial), false);
      this.fillMaterialPicker.SetExcludedEntities((IList<uint>) excludedFillMaterials);
    }

    /// <summary>
    /// Section choices are not saved under Condensed, because that style forces all four sections
    /// on and saving would overwrite the user's stored choices.
    /// </summary>
    private void SaveOptions()
    {
      if (this.GetSelectedStyle() != TakeoffReportStyle.Condensed)
        this.SaveSectionOptions();
      OptionsManager.SetValue("TR_CommandsUseCorridor", (object) this.useMaterialsCheckBox.Checked);
      // SaveDefaultMaterials opens a transaction only when a picker differs from the stored
      // default.
      this.SaveDefaultMaterials();
      OptionsManager.SetValue("TR_UseMaterials", (object) this.useMaterialsCheckBox.Checked);
      // One option per AOI name, prefixed "TR_AOI"; LoadAOIs reads these back when it is not
      // preserving checks.
      foreach (ListViewItem listViewItem in this.aoiListView.Items)
        OptionsManager.SetValue("TR_AOI" + listViewItem.Text, (object) listViewItem.Checked);
      OptionsManager.SetValue("TR_IncludeRemainingMaterials", (object) this.includeRemainingAoiCheckBox.Checked);
      this.commandsSettings.SetInt32(ContentStyleKey, (int) this.GetSelectedStyle());
    }

    /// <summary>
    /// Falls back to Standard when nothing is selected or the selected item is not a ValueListItem.
    /// </summary>
    private TakeoffReportStyle GetSelectedStyle()
    {
      TakeoffReportStyle takeoffReportStyle = TakeoffReportStyle.Standard;
      if (this.styleComboBox.SelectedItem is ValueListItem selectedItem)
        takeoffReportStyle = (TakeoffReportStyle) selectedItem.DataValue;
      return takeoffReportStyle;
    }

    /// <summary>
    /// Writes the picked cut and fill serials into TakeoffSettings inside a begin/end mark pair
    /// under the command caption, only when at least one of them changed. If an assignment throws,
    /// Commit and AddEndMark are skipped and the finally block still disposes the method call.
    /// </summary>
    private void SaveDefaultMaterials()
    {
      if (this.CoreProject == null)
        return;
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CoreProject);
      if (takeoffSettings == null)
        return;
      uint selectedSerialNumber1 = this.cutMaterialPicker.SelectedSerialNumber();
      uint selectedSerialNumber2 = this.fillMaterialPicker.SelectedSerialNumber();
      // The int casts compare the same bits as the uint values, so two equal serials compare
      // equal.
      if ((int) selectedSerialNumber1 == (int) takeoffSettings.DefaultMaterialCut && (int) selectedSerialNumber2 == (int) takeoffSettings.DefaultMaterialFill)
        return;
      ITransactionControl transactionManager = this.CoreProject.TransactionManager;
      transactionManager.AddBeginMark(CommandGranularity.TransactionalCommand, this.Command.Caption);
      TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector) transactionManager);
      try
      {
        takeoffSettings.DefaultMaterialCut = selectedSerialNumber1;
        takeoffSettings.DefaultMaterialFill = selectedSerialNumber2;
        transactMethodCall.Commit();
      }
      finally
      {
        transactMethodCall.Dispose();
      }
      transactionManager.AddEndMark(CommandGranularity.TransactionalCommand);
    }

    /// <summary>
    /// True for the three Excel styles, which CreateReport routes to LaunchExcelReport instead of
    /// ShowReport.
    /// </summary>
    private bool IsExcelStyle
    {
      get
      {
        switch (this.GetSelectedStyle())
        {
          case TakeoffReportStyle.ExcelStandard:
          case TakeoffReportStyle.ExcelDetailed:
          case TakeoffReportStyle.GenericExcel:
            return true;
          default:
            return false;
        }
      }
    }

    /// <summary>
    /// A site improvement in the world view counts when its MaterialProperties resolve to a
    /// TopsoilLandscape that has a topsoil material or a depth adjustment method other than None.
    /// Entries with zero MaterialProperties, or whose lookup gives another type, are skipped. It
    /// returns false when there is no project.
    /// </summary>
    private bool HasSiteImprovementTopsoil()
    {
      Project project = this.CoreProject;
      if (project == null)
        return false;
      foreach (ISnapIn snapIn in (IEnumerable) project.GetMemberContainer(MandatoryContainers.kWorldView))
      {
        if (snapIn is TakeoffSiteImprovement siteImprovement)
        {
          if (siteImprovement.MaterialProperties == 0U)
            continue;
          TopsoilLandscape topsoilLandscape = project.Concordance.Lookup(siteImprovement.MaterialProperties) as TopsoilLandscape;
          if (topsoilLandscape != null)
          {
            if (topsoilLandscape.TopsoilMaterial != 0U)
              return true;
            if (siteImprovement.DepthAdjustmentMethod != TopsoilLandscapeDepthAdjustmentMethod.None)
              return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Enables the topsoil box when there are topsoil removal objects (non-zero serial and
    /// non-empty list), or else when a site improvement carries topsoil. Disabling it also clears
    /// the check, so a hidden section cannot be printed; with no settings it is disabled.
    /// </summary>
    private void UpdateTopsoilCheckBox()
    {
      if (this.CoreProject == null)
        return;
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CoreProject);
      bool flag = false;
      if (takeoffSettings != null)
      {
        if (takeoffSettings.TopsoilRemovalObjectsSerial != 0U && ((ICollection) takeoffSettings.TopsoilRemovalObjects).Count > 0)
          flag = true;
        if (!flag)
          flag = this.HasSiteImprovementTopsoil();
      }
      if (flag)
      {
        this.topsoilCheckBox.Enabled = true;
      }
      else
      {
        this.topsoilCheckBox.Enabled = false;
        this.topsoilCheckBox.Checked = false;
      }
    }

    /// <summary>
    /// With no takeoff settings, both pickers are asked to select serial 0.
    /// </summary>
    private void SelectDefaultMaterials()
    {
      if (this.CoreProject == null)
        return;
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CoreProject);
      uint cut = 0;
      uint fill = 0;
      if (takeoffSettings != null)
      {
        cut = takeoffSettings.DefaultMaterialCut;
        fill = takeoffSettings.DefaultMaterialFill;
      }
      this.cutMaterialPicker.SelectBySerialNumber(cut);
      this.fillMaterialPicker.SelectBySerialNumber(fill);
    }

    /// <summary>
    /// Without the Takeoff license, the volumes, topsoil and demolition boxes are cleared and
    /// disabled, and site improvement is left as it is. Condensed disables all four but keeps their
    /// checks. Otherwise all are enabled, except that topsoil depends on project data.
    /// </summary>
    private void UpdateSectionCheckBoxes()
    {
      if (!((ILicenseServer) Server.TheServer).CanUseFeature(Feature.Takeoff))
      {
        this.volumesCheckBox.Enabled = false;
        this.volumesCheckBox.Checked = false;
        this.topsoilCheckBox.Enabled = false;
        this.topsoilCheckBox.Checked = false;
        this.demolitionCheckBox.Enabled = false;
        this.demolitionCheckBox.Checked = false;
      }
      else if (this.GetSelectedStyle() == TakeoffReportStyle.Condensed)
      {
        this.volumesCheckBox.Enabled = false;
        this.topsoilCheckBox.Enabled = false;
        this.demolitionCheckBox.Enabled = false;
        this.siteImprovementCheckBox.Enabled = false;
      }
      else
      {
        this.volumesCheckBox.Enabled = true;
        this.UpdateTopsoilCheckBox();
        this.demolitionCheckBox.Enabled = true;
        this.siteImprovementCheckBox.Enabled = true;
      }
    }

    /// <summary>
    /// Convenience overload that discards the out flag.
    /// </summary>
    private bool HasStrataSurfaces() => this.HasStrataSurfaces(out bool _);

    /// <summary>
    /// found always matches the return value: true only when takeoff settings exist and list at
    /// least one strata surface.
    /// </summary>
    private bool HasStrataSurfaces(out bool found)
    {
      found = false;
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CoreProject);
      if (takeoffSettings != null && takeoffSettings.StrataSurfaces != null && takeoffSettings.StrataSurfaces.Length != 0)
      {
        found = true;
        return true;
      }
      return false;
    }

    /// <summary>
    /// When strata surfaces exist the cut picker stays disabled whatever the check box says, though
    /// its label still follows the check box. The fill label and fill picker always follow the
    /// check box.
    /// </summary>
    private void UpdateMaterialControls()
    {
      bool flag = this.useMaterialsCheckBox.Checked;
      this.cutMaterialLabel.Enabled = flag;
      bool enableCutPicker = true;
      if (this.HasStrataSurfaces())
      {
        this.cutMaterialPicker.Enabled = false;
        enableCutPicker = false;
      }
      if (enableCutPicker)
        this.cutMaterialPicker.Enabled = flag;
      this.fillMaterialLabel.Enabled = flag;
      this.fillMaterialPicker.Enabled = flag;
    }

    public void OnUseMaterialCheckChanged(object sender, EventArgs ee) => this.UpdateMaterialControls();

    /// <summary>
    /// AOIs are loaded from saved options (preserve false) before the include-remaining box is
    /// enabled from their checks. Styles are loaded before the help keyword is chosen, because
    /// GetSelectedStyle reads the combo box those styles fill.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      this.SetUpMaterialPickers();
      this.LoadAOIs(false);
      this.UpdateIncludeRemainingAoi(this.aoiListView);
      this.LoadReportStyles();
      // The help file path is only set outside design mode; the navigator and keyword are set in
      // both cases.
      if (!this.DesignMode)
        this.helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
      this.helpProvider.SetHelpNavigator((Control) this, HelpNavigator.KeywordIndex);
      switch (this.GetSelectedStyle())
      {
        case TakeoffReportStyle.GenericExcel:
        case TakeoffReportStyle.Detailed:
          this.helpProvider.SetHelpKeyword((Control) this, "detailed_Corridor_Report_Options");
          break;
        default:
          this.helpProvider.SetHelpKeyword((Control) this, "standard_Corridor_Report_Options");
          break;
      }
    }

    /// <summary>
    /// SaveOptions must run before base.Dispose, which disposes the child controls whose state it
    /// reads. Disposal also saves options when the panel closes without OK.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(this.OnEntityEdited);
        BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= new TopCommandChanged_Event(this.OnTopCommandChanged);
        if (this.components != null)
          this.components.Dispose();
        this.SaveOptions();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Matches the clicked key against the keys built in the constructor, and unknown keys are
    /// ignored. The create-report tool passes the style's report identifier as its only parameter,
    /// while ShowReport passes a filled report object.
    /// </summary>
    internal void ToolClick(ToolClickEventArgs e)
    {
      if (e.Tool.Key == this.toggleStyleTool.Key)
      {
        ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(CommandIDString.ToggleReportStyle, Array.Empty<object>());
      }
      else if (e.Tool.Key == this.helpTool.Key)
      {
        ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(CommandIDString.CommandHelp, Array.Empty<object>());
      }
      else if (e.Tool.Key == this.createReportTool.Key)
      {
        IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
        Guid guid = this.GetSelectedStyle() == TakeoffReportStyle.Condensed ? this.condensedReportGuid : this.standardReportGuid;
        commandProcessor.ExecuteCommand(CommandIDString.CreateQuantityReport, false, new object[1]{ (object) guid });
      }
      else if (e.Tool.Key == this.reportOptionsTool.Key)
      {
        ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(CommandIDString.DisplayReportOptions, Array.Empty<object>());
      }
      else
      {
        if (!(e.Tool.Key == this.documentationTool.Key))
          return;
        ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(CommandIDString.ShowQuantityReportDocumentation, Array.Empty<object>());
      }
    }

    /// <summary>
    /// Runs only when this panel's command becomes the top command, so returning to the panel
    /// reapplies the license, style and topsoil rules to the section boxes.
    /// </summary>
    private void OnTopCommandChanged()
    {
      if (!BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(this.Command))
        return;
      this.UpdateSectionCheckBoxes();
    }

    /// <summary>
    /// Edits to the AOI collection, or to a selection whose name is in the list, reload the AOIs
    /// while keeping checks and then return. An edit to the takeoff settings rebuilds the pickers
    /// and reselects the defaults, then falls through to the topsoil check. Edits to the topsoil
    /// removal or replacement objects refresh the topsoil box. Events from projects that are not a
    /// Project are ignored.
    /// </summary>
    private void OnEntityEdited(object sender, EntityEventArgs e)
    {
      if (!(e.Project is Project project))
        return;
      ISnapIn entity = project.Concordance.Lookup(e.EntitySerialNumber);
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(project);
      if (entity != null && ((IUnique) entity).SerialNumber == takeoffSettings.AOI_Collections.SerialNumber)
      {
        this.LoadAOIs(true);
        this.UpdateIncludeRemainingAoi(this.aoiListView);
        return;
      }
      // The selection is matched to list items by its current name.
      if (project.Concordance.Lookup(e.EntitySerialNumber) is UserSelection userSelection && this.aoiListView.Items.Cast<ListViewItem>().Any<ListViewItem>((Func<ListViewItem, bool>) (item => item.Text == userSelection.Name)))
      {
        this.LoadAOIs(true);
        this.UpdateIncludeRemainingAoi(this.aoiListView);
        return;
      }
      if (e.EntitySerialNumber == takeoffSettings.SerialNumber)
      {
        this.SetUpMaterialPickers();
        this.SelectDefaultMaterials();
        this.UpdateTopsoilCheckBox();
        this.UpdateMaterialControls();
      }
      if ((int) e.EntitySerialNumber != (int) takeoffSettings.TopsoilRemovalObjectsSerial && (int) e.EntitySerialNumber != (int) takeoffSettings.TopsoilReplacementObjectsSerial)
        return;
      this.UpdateTopsoilCheckBox();
    }

    /// <summary>
    /// Use materials is available only while volumes is checked. Unchecking volumes disables all
    /// four material controls whatever the materials box says, while checking it reapplies the
    /// rules in UpdateMaterialControls.
    /// </summary>
    private void OnVolumesCheckedChanged(object sender, EventArgs e)
    {
      bool flag = this.volumesCheckBox.Checked;
      this.useMaterialsCheckBox.Enabled = flag;
      if (flag)
      {
        this.UpdateMaterialControls();
      }
      else
      {
        this.cutMaterialLabel.Enabled = flag;
        this.cutMaterialPicker.Enabled = flag;
        this.fillMaterialLabel.Enabled = flag;
        this.fillMaterialPicker.Enabled = flag;
      }
    }

    /// <summary>
    /// Returns true (cancel) only when volumes are printed, no AOIs were chosen, the design surface
    /// has no model boundaries and its edge is not defined by breaklines, and the user then
    /// declines the prompt. Example: volumes checked, zero AOIs, no boundaries, no breakline edge:
    /// the prompt appears, OK gives false and the run continues.
    /// </summary>
    private bool CancelForMissingBoundary(TakeoffReportSettings settings)
    {
      if (!settings.PrintVolumesSection)
        return false;
      if (settings.AreasOfInterest.Count > 0)
        return false;
      Project project = this.CoreProject;
      uint surface = TakeoffSettings.ProvideObject(project).DesignSurface;
      ModelBoundaries modelBoundaries = ModelBoundaries.GetModelBoundaries((IProject) project, surface, false);
      if (modelBoundaries != null && modelBoundaries.Count > 0)
        return false;
      // The design surface serial is looked up in the world view and cast to Model3D.
      if (((Model3D) ((WorldView) project.GetMemberContainer(MandatoryContainers.kWorldView))[surface]).IsEdgeDefinedByBreaklines())
        return false;
      return VceMessageBox.Show(AssemblyContext.GetResourceString("strPromptCreateGlobalStatic", true), this.Command.CleanCaption(), MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) != DialogResult.OK;
    }

    /// <summary>
    /// Vetoes collapse for any group whose resolved settings hide the expansion indicator, which
    /// keeps the sections group always open.
    /// </summary>
    private void OnGroupCollapsing(object sender, CancelableGroupEventArgs e)
    {
      if (e.Group.SettingsResolved.ShowExpansionIndicator)
        return;
      e.Cancel = true;
    }

    private void OnIncludeRemainingAoiCheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// True when at least one list item is checked.
    /// </summary>
    private bool HasCheckedItems(ListView listView)
    {
      if (listView.CheckedItems.Count <= 0)
        return false;
      foreach (ListViewItem checkedItem in listView.CheckedItems)
      {
        if (checkedItem.Checked)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Include remaining AOI is enabled only while some AOI is checked; a null list, which
    /// OnAoiItemChecked passes when the sender is not a ListView, changes nothing.
    /// </summary>
    private void UpdateIncludeRemainingAoi(ListView listView)
    {
      if (listView == null)
        return;
      bool flag = this.HasCheckedItems(listView);
      this.includeRemainingAoiCheckBox.Enabled = flag;
    }

    private void OnAoiItemChecked(object sender, ItemCheckedEventArgs e)
    {
      ListView listView = sender as ListView;
      this.UpdateIncludeRemainingAoi(listView);
    }

    /// <summary>
    /// With the license, Condensed locks all sections on; any other style enables the four boxes
    /// and restores their saved RD_ options, defaulting each to checked. Without the license,
    /// volumes, topsoil and demolition are cleared and disabled, and site improvement is left as it
    /// is.
    /// </summary>
    private void ApplyStyleSections(TakeoffReportStyle style)
    {
      if (((ILicenseServer) Server.TheServer).CanUseFeature(Feature.Takeoff))
      {
        if (style == TakeoffReportStyle.Condensed)
        {
          this.SetCondensedSections();
          return;
        }
        this.volumesCheckBox.Enabled = true;
        this.topsoilCheckBox.Enabled = true;
        this.demolitionCheckBox.Enabled = true;
        this.siteImprovementCheckBox.Enabled = true;
        this.volumesCheckBox.Checked = OptionsManager.GetBool("RD_VolumesCheckBox", true);
        this.topsoilCheckBox.Checked = OptionsManager.GetBool("RD_TopsoilCheckbox", true);
        this.demolitionCheckBox.Checked = OptionsManager.GetBool("RD_DemolitionCheckbox", true);
        this.siteImprovementCheckBox.Checked = OptionsManager.GetBool("RD_SiteImprovementCheckbox", true);
      }
      else
      {
        this.volumesCheckBox.Checked = false;
        this.topsoilCheckBox.Checked = false;
        this.demolitionCheckBox.Checked = false;
        this.volumesCheckBox.Enabled = false;
        this.topsoilCheckBox.Enabled = false;
        this.demolitionCheckBox.Enabled = false;
      }
    }

    /// <summary>
    /// These keys are the ones ApplyStyleSections reads back when leaving Condensed.
    /// </summary>
    private void SaveSectionOptions()
    {
      OptionsManager.SetValue("RD_VolumesCheckBox", (object) this.volumesCheckBox.Checked);
      OptionsManager.SetValue("RD_TopsoilCheckbox", (object) this.topsoilCheckBox.Checked);
      OptionsManager.SetValue("RD_DemolitionCheckbox", (object) this.demolitionCheckBox.Checked);
      OptionsManager.SetValue("RD_SiteImprovementCheckbox", (object) this.siteImprovementCheckBox.Checked);
    }

    /// <summary>
    /// Condensed always prints all four sections, so each box is checked and then locked.
    /// </summary>
    private void SetCondensedSections()
    {
      this.volumesCheckBox.Checked = true;
      this.volumesCheckBox.Enabled = false;
      this.topsoilCheckBox.Checked = true;
      this.topsoilCheckBox.Enabled = false;
      this.demolitionCheckBox.Checked = true;
      this.demolitionCheckBox.Enabled = false;
      this.siteImprovementCheckBox.Checked = true;
      this.siteImprovementCheckBox.Enabled = false;
    }

    /// <summary>
    /// Example: Standard to Condensed saves the current section checks, then locks all four on.
    /// Condensed to Detailed restores the saved checks. Standard to Detailed changes nothing,
    /// because neither style is Condensed. previousStyle is updated last so the next change can
    /// compare against it.
    /// </summary>
    private void OnStyleSelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.suppressStyleChange)
        return;
      TakeoffReportStyle style = this.GetSelectedStyle();
      if (style == TakeoffReportStyle.Condensed)
        this.SaveSectionOptions();
      if (style == TakeoffReportStyle.Condensed || this.previousStyle == TakeoffReportStyle.Condensed)
        this.ApplyStyleSections(style);
      this.previousStyle = style;
    }

    /// <summary>
    /// Passes the report identifier for the selected style to the MigrateSettings command.
    /// </summary>
    private void OnMigrateClick(object sender, EventArgs e)
    {
      IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
      Guid guid = this.GetSelectedStyle() == TakeoffReportStyle.Condensed ? this.condensedReportGuid : this.standardReportGuid;
      commandProcessor.ExecuteCommand(CommandIDString.MigrateSettings, false, new object[1]{ (object) guid });
    }

    private void OnCancelClick(object sender, EventArgs e) => this.CloseCommand();

    /// <summary>
    /// With preserve, an AOI stays checked only if an item with the same name was checked before
    /// the reload, so new AOIs come in unchecked. Without preserve, each name reads its saved
    /// "TR_AOI" option, defaulting to checked. Names that appear twice get the same state, and the
    /// list sorts items ascending.
    /// </summary>
    public void LoadAOIs(bool preserve)
    {
      UserSelection aoiCollections = TakeoffSettings.ProvideObject(this.CoreProject).AOI_Collections;
      // A copy is taken because CheckedItems is a live view of Items and would be empty after
      // Clear.
      ArrayList arrayList = new ArrayList((ICollection) this.aoiListView.CheckedItems);
      this.aoiListView.Items.Clear();
      foreach (UserSelection userSelection in (StaticSelection) aoiCollections)
      {
        bool flag;
        if (preserve)
        {
          flag = false;
          foreach (ListViewItem listViewItem in arrayList)
          {
            if (userSelection.Name == listViewItem.Text)
            {
              flag = true;
              break;
            }
          }
        }
        else
          flag = OptionsManager.GetBool("TR_AOI" + userSelection.Name, true);
        ListViewItem listViewItem1 = new ListViewItem(userSelection.Name);
        listViewItem1.Checked = flag;
        this.aoiListView.Items.Add(listViewItem1);
      }
    }

    /// <summary>
    /// Returns the first selection in the collection whose name equals the item text, or null when
    /// none matches.
    /// </summary>
    private UserSelection FindAreaOfInterest(UserSelection aoiCollection, ListViewItem item)
    {
      foreach (UserSelection userSelection in (StaticSelection) aoiCollection)
      {
        if (userSelection.Name == item.Text)
          return userSelection;
      }
      return (UserSelection) null;
    }

    /// <summary>
    /// Looks at each MiscArea layer whose non-zero material is in the construction collection and
    /// is a MiscMaterial. That material's cost unit must be Area or Volume; the first layer with
    /// any other unit shows an error naming the area and material, and the method returns false.
    /// </summary>
    private bool CheckSiteImprovementCosts()
    {
      ConstructionMaterialCollection materialCollection = TakeoffSettings.ProvideConstructionMaterialCollection((IProject) this.CoreProject);
      foreach (ISnapIn snapIn in (EntityContainerBase) TakeoffSettings.ProvideSiteImprovementMaterialCollection(this.CoreProject))
      {
        if (snapIn is MiscArea current)
        {
          foreach (MiscAreaMaterialLayer materialLayer in current.MaterialLayers)
          {
            if (materialLayer.Material != 0U && ((EntityContainerBase) materialCollection).Contains(materialLayer.Material) && ((EntityContainerBase) materialCollection)[materialLayer.Material] is MiscMaterial miscMaterial)
            {
              MaterialCost materialCost = new MaterialCost(this.CoreProject, true, miscMaterial.CostType);
              if (materialCost.MaterialUnit == SiMaterialUnit.Area)
                continue;
              if (materialCost.MaterialUnit == SiMaterialUnit.Volume)
                continue;
              VceMessageBox.ShowError(string.Format(AssemblyContext.GetResourceString("strMustAssignCost", true), (object) current.Name, (object) miscMaterial.Name));
              return false;
            }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Clears earlier status errors, then checks in order and stops at the first failure: at least
    /// one section chosen, takeoff settings present, existing and design surfaces set when needed,
    /// no empty AOI checked, and site improvement costs assigned.
    /// </summary>
    private bool ValidateInput()
    {
      this.statusProvider.SetError((Control) this, string.Empty);
      this.statusProvider.SetError((Control) this.componentsContainer, string.Empty);
      this.statusProvider.SetError((Control) this.cutMaterialPicker, string.Empty);
      this.statusProvider.SetError((Control) this.fillMaterialPicker, string.Empty);
      this.statusProvider.SetError((Control) this.aoiContainer, string.Empty);
      if (!this.volumesCheckBox.Checked && !this.topsoilCheckBox.Checked && !this.demolitionCheckBox.Checked && !this.siteImprovementCheckBox.Checked)
      {
        this.statusProvider.SetError((Control) this.componentsContainer, AssemblyContext.GetResourceString("strNoReportOptions", true));
        return false;
      }
      TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CoreProject);
      if (takeoffSettings == null)
      {
        this.statusProvider.SetError((Control) this.componentsContainer, AssemblyContext.GetResourceString("strNoConcordance", true));
        return false;
      }
      // && binds tighter than ||, so surfaces are required when volumes is checked, or when site
      // improvement is checked and CheckSlopeArea is true. Example: only site improvement checked
      // and CheckSlopeArea false: no surface check is made.
      if (this.volumesCheckBox.Checked || this.siteImprovementCheckBox.Checked && ReportDataGenerator.CheckSlopeArea(this.CoreProject))
      {
        if (takeoffSettings.ExistingSurface == 0U)
        {
          VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("strNoExisting", true));
          return false;
        }
        if (takeoffSettings.DesignSurface == 0U)
        {
          VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("strNoDesign", true));
          return false;
        }
      }
      UserSelection aoiCollections = takeoffSettings.AOI_Collections;
      List<string> stringList = new List<string>();
      foreach (ListViewItem listViewItem in this.aoiListView.CheckedItems)
      {
        UserSelection userSelection = this.FindAreaOfInterest(aoiCollections, listViewItem);
        // Only AOIs that still exist and contain zero entities are collected; names that match no
        // selection are ignored here.
        if (userSelection != null && userSelection.Count == 0)
          stringList.Add(userSelection.Name);
      }
      if (stringList.Count > 0)
      {
        // Several empty AOIs are listed one per line under a heading, while a single one is named
        // through a format string; both messages end with the same hint.
        if (stringList.Count > 1)
        {
          string text = AssemblyContext.GetResourceString("strNoExisting", true);
          foreach (string append in stringList)
            text = text + "\n" + append;
          string message = text + "\n\n" + AssemblyContext.GetResourceString("strPleaseMakeSure", true);
          VceMessageBox.ShowError(message);
        }
        else
        {
          string message = string.Format(AssemblyContext.GetResourceString("strNoEntitiesInAOI", true), (object) stringList[0]) + "\n\n" + AssemblyContext.GetResourceString("strPleaseMakeSure", true);
          VceMessageBox.ShowError(message);
        }
        return false;
      }
      return !this.siteImprovementCheckBox.Checked || this.CheckSiteImprovementCosts();
    }

    /// <summary>
    /// Options are saved before the report is built, so they persist even if creation stops early.
    /// The wait cursor object is disposed by the using block even when an exception is thrown.
    /// </summary>
    private void OnOkClick(object sender, EventArgs e)
    {
      this.statusProvider.SetError((Control) this, string.Empty);
      if (!this.ValidateInput())
        return;
      using (new PostWaitCursor())
      {
        this.SaveOptions();
        this.CreateReport();
      }
    }
  }
}
