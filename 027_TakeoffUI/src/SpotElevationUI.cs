/*
 * Lets the user pick drawing members (text, points, block references and polysegs), sorts them
 * through an ElevatePoint helper into elevation text and spot indicators, and creates numbered
 * coordinate points at the elevations derived from them. The constructor wires controls to the
 * current project and OnLoad restores the user's options; an Ok click runs ValidateConditions,
 * which fills m_ep, then pairs spots with text and creates points inside one transaction. The Add
 * Indicator checkbox picks the mode: checked means the combo lists SpotIndicatorPart values and
 * points come from text; unchecked means it lists SpotIndicator values and points come from spots.
 * Options are written back when the form is disposed.
 */
using System;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Feature;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.DiskIO;
using Takeoff.Reports;
using Infragistics.Win.UltraWinToolbars;
using BrimetoOffice = Brimeto.Vce.UI.UIManager.BrimetoOffice;
using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;
using Point = Brimeto.Vce.ForeignCad.Point;

namespace Takeoff.UI
{
  public partial class SpotElevationUI : CommandUI
  {
    /// <summary>
    /// Options key for the layer serial number kept between sessions; a stored 0 means no layer is
    /// reselected on load.
    /// </summary>
    private const string c_LastPointIDSetting = "SpotElevationUI_LastPointID";

    private Brimeto.Vce.UI.Controls.StatusProvider m_StatusProvider;
    private Brimeto.Vce.UI.Controls.Layer m_layerLayer;
    private System.Windows.Forms.Label m_layerLabel;
    private System.Windows.Forms.Label m_pointNumberLabel;
    private Brimeto.Vce.UI.Controls.NumericEdit m_pointNumberNumericText;
    private System.Windows.Forms.Label label7;
    private Brimeto.Vce.UI.Controls.Feature.FeatureCodesEdit m_featureCodesEdit;
    private LayerVisibilityProvider m_layerVisibilityProvider;
    /// <summary>
    /// Collects the text, spots and prefix/suffix entries found by ValidateConditions; it is
    /// cleared on each validation and then read by m_ok_Click and CreatePoints, so validation must
    /// run before point creation.
    /// </summary>
    private ElevatePoint m_ep;
    /// <summary>
    /// Count of points made by the current Ok click; reset at the start of each click and shown by
    /// UpdatePointSummaryLabel.
    /// </summary>
    private int numPointsCreated;

    #region accessors

    /// <summary>
    /// Convenience function to avoid using a long adorned name
    /// </summary>
    private Brimeto.Vce.Core.Components.Project m_project
    {
      get
      {
        // Read on every access, so it follows whatever project is current at that moment.
        return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      }
    }

    #endregion

    private ButtonTool m_button;

    internal void ToolClick(ToolClickEventArgs e)
    {
      // Reacts only to the button built in the constructor; other tools on the same toolbar are
      // ignored.
      if (e.Tool.Key == m_button.Key)
      {
        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("OpenSpotElevationUI");
      }
    }

    private ConstructionCommandsSettings m_settings;

    public SpotElevationUI(ICommand cmd)
      : base(cmd)
    {
      m_ep = new ElevatePoint(true);

      InitializeComponent();

      // Only at run time: keeps these two commands off the selection's context menu and locks both
      // the selection and the elevation edit to the project's coordinate system, so picked members
      // and the typed elevation share one system.
      if (!this.DesignMode)
      {
        SelectionContextMenuHandler contextMenu = new SelectionContextMenuHandler();
        contextMenu.ExcludedCommands = "SpotElevationUI;FeatureCodeEditorCommand";
        m_memberSelection.ButtonContextMenu = contextMenu;

        ICoordinateSystemDefinition coordinateSystem = (ICoordinateSystemDefinition)((ISpacialContainer)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.CoordinateSystem)).CoordinateSystemDefinition;
        m_memberSelection.LockedCoordinateSystem = coordinateSystem;
        m_universalBaseElevation.LockedCoordinateSystem = coordinateSystem;
      }

      IUiCommandProcessor commandProcessor = BrimetoOffice.TheOffice.CommandProcessor;
      // The key is derived from the command key so ToolClick can recognise this button.
      m_button = new ButtonTool(this.Command.Key + "_Button");
      ICommand toolCommand = (ICommand)commandProcessor.CommandList["OpenSpotElevationUI"]; // NOT LOCALIZED

      m_featureCodesEdit.Data = new FeatureCodeEditData(new FeatureCodeObservation(m_project), m_project);
      m_button.SharedProps.AppearancesSmall.Appearance.Image = toolCommand.ImageSmall.ToBitmap(false);

      this.Command.InternalTools = new ToolBase[] { m_button };
      m_button.SharedProps.Caption = toolCommand.CleanCaption();

      // Project-level settings that supply the starting point number in LoadSettings and receive
      // the next number in CreatePoints.
      m_settings = ConstructionCommandsSettings.ProvideObject(m_project);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Runs after InitializeComponent has built every control that LoadSettings fills.
      LoadSettings();

      m_pointSummaryLabel.Text = "";
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Settings are saved on every disposing call, so values are kept after Cancel as well as
      // after Ok.
      if (disposing)
      {
        // save current settings 
        SaveSettings();

        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar m_explorerBar;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl m_firstGroupContainer;
    private System.Windows.Forms.Label m_datumLabel;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
    private System.Windows.Forms.Label m_pointSummaryLabel;
    private System.Windows.Forms.Label label3;
    private Brimeto.Vce.UI.Controls.ElevationEdit m_universalBaseElevation;
    private System.Windows.Forms.Label label2;
    private Brimeto.Vce.UI.Controls.MemberSelection m_memberSelection;
    private System.Windows.Forms.Label alignToLabel;
    private System.Windows.Forms.CheckBox AddIndicatorCheckBox; 
    private System.Windows.Forms.ComboBox IndicatorCombo;
    private System.Windows.Forms.CheckBox AutoSameStationCheckBox;


    /// <summary>
    /// Form constructor. This initializes all the UI components.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpotElevationUI));
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup Feature = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
      Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup Elevate = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
      this.m_firstGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
      this.m_featureCodesEdit = new Brimeto.Vce.UI.Controls.Feature.FeatureCodesEdit();
      this.label7 = new System.Windows.Forms.Label();
      this.m_pointNumberNumericText = new Brimeto.Vce.UI.Controls.NumericEdit();
      this.m_pointNumberLabel = new System.Windows.Forms.Label();
      this.m_layerLabel = new System.Windows.Forms.Label();
      this.m_layerLayer = new Brimeto.Vce.UI.Controls.Layer();
      this.m_StatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
      this.AutoSameStationCheckBox = new System.Windows.Forms.CheckBox();
      this.IndicatorCombo = new System.Windows.Forms.ComboBox();
      this.AddIndicatorCheckBox = new System.Windows.Forms.CheckBox();
      this.m_universalBaseElevation = new Brimeto.Vce.UI.Controls.ElevationEdit();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.m_datumLabel = new System.Windows.Forms.Label();
      this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
      this.m_memberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
      this.alignToLabel = new System.Windows.Forms.Label();
      this.m_pointSummaryLabel = new System.Windows.Forms.Label();
      this.m_explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
      this.m_layerVisibilityProvider = new LayerVisibilityProvider(this.components);
      this.ButtonPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_explorerBar)).BeginInit();
      this.SuspendLayout();
      // 
      // ButtonPanel
      // 
      resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
      // 
      // Cancel
      // 
      resources.ApplyResources(this.Cancel, "m_cancel");
      this.Cancel.Click += new System.EventHandler(this.m_cancel_Click);
      // 
      // Ok
      // 
      resources.ApplyResources(this.Ok, "m_ok");
      this.Ok.Click += new System.EventHandler(this.m_ok_Click);
      // 
      // m_firstGroupContainer
      // 
      this.m_firstGroupContainer.Controls.Add(this.m_featureCodesEdit);
      this.m_firstGroupContainer.Controls.Add(this.label7);
      this.m_firstGroupContainer.Controls.Add(this.m_pointNumberNumericText);
      this.m_firstGroupContainer.Controls.Add(this.m_pointNumberLabel);
      this.m_firstGroupContainer.Controls.Add(this.m_layerLabel);
      this.m_firstGroupContainer.Controls.Add(this.m_layerLayer);
      this.m_firstGroupContainer.Controls.Add(this.AutoSameStationCheckBox);
      this.m_firstGroupContainer.Controls.Add(this.IndicatorCombo);
      this.m_firstGroupContainer.Controls.Add(this.AddIndicatorCheckBox);
      this.m_firstGroupContainer.Controls.Add(this.m_universalBaseElevation);
      this.m_firstGroupContainer.Controls.Add(this.label2);
      this.m_firstGroupContainer.Controls.Add(this.label3);
      this.m_firstGroupContainer.Controls.Add(this.m_datumLabel);
      resources.ApplyResources(this.m_firstGroupContainer, "m_firstGroupContainer");
      this.m_firstGroupContainer.Name = "m_firstGroupContainer";
      // 
      // m_featureCodesEdit
      // 
      resources.ApplyResources(this.m_featureCodesEdit, "m_featureCodesEdit");
      this.m_featureCodesEdit.BackColor = System.Drawing.Color.Transparent;
      this.m_featureCodesEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.m_featureCodesEdit.Name = "m_featureCodesEdit";
      this.m_featureCodesEdit.StatusProvider = null;
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.BackColor = System.Drawing.Color.Transparent;
      this.label7.Name = "label7";
      // 
      // m_pointNumberNumericText
      // 
      resources.ApplyResources(this.m_pointNumberNumericText, "m_pointNumberNumericText");
      this.m_pointNumberNumericText.InputType = Brimeto.Vce.Interfaces.Units.NumericType.Count;
      this.m_pointNumberNumericText.MaxValue = double.MaxValue;
      this.m_pointNumberNumericText.MinValue = 0;
      this.m_pointNumberNumericText.Name = "m_pointNumberNumericText";
      // 
      // m_pointNumberLabel
      // 
      resources.ApplyResources(this.m_pointNumberLabel, "m_pointNumberLabel");
      this.m_pointNumberLabel.BackColor = System.Drawing.Color.Transparent;
      this.m_pointNumberLabel.Name = "m_pointNumberLabel";
      // 
      // m_layerLabel
      // 
      resources.ApplyResources(this.m_layerLabel, "m_layerLabel");
      this.m_layerLabel.BackColor = System.Drawing.Color.Transparent;
      this.m_layerLabel.Name = "m_layerLabel";
      // 
      // m_layerLayer
      // 
      resources.ApplyResources(this.m_layerLayer, "m_layerLayer");
      this.m_layerLayer.BackColor = System.Drawing.Color.Transparent;
      this.m_layerVisibilityProvider.SetLayerVisibilityProvider(this.m_layerLayer, this.m_layerVisibilityProvider);
      this.m_layerLayer.Name = "m_layerLayer";
      this.m_layerLayer.StatusProvider = this.m_StatusProvider;
      // 
      // AutoSameStationCheckBox
      // 
      resources.ApplyResources(this.AutoSameStationCheckBox, "AutoSameStationCheckBox");
      this.AutoSameStationCheckBox.AutoEllipsis = true;
      this.AutoSameStationCheckBox.BackColor = System.Drawing.Color.Transparent;
      this.AutoSameStationCheckBox.Name = "AutoSameStationCheckBox";
      this.AutoSameStationCheckBox.UseVisualStyleBackColor = false;
      // 
      // m_IndicatorCombo
      // 
      resources.ApplyResources(this.IndicatorCombo, "m_IndicatorCombo");
      this.IndicatorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.IndicatorCombo.FormattingEnabled = true;
      this.IndicatorCombo.Name = "m_IndicatorCombo";
      // 
      // m_AddIndicatorCheckBox
      // 
      resources.ApplyResources(this.AddIndicatorCheckBox, "m_AddIndicatorCheckBox");
      this.AddIndicatorCheckBox.AutoEllipsis = true;
      this.AddIndicatorCheckBox.BackColor = System.Drawing.Color.Transparent;
      this.AddIndicatorCheckBox.Name = "m_AddIndicatorCheckBox";
      this.AddIndicatorCheckBox.UseVisualStyleBackColor = false;
      this.AddIndicatorCheckBox.CheckedChanged += new System.EventHandler(this.AddIndicatorCheckBox_CheckedChanged);
      // 
      // m_universalBaseElevation
      // 
      resources.ApplyResources(this.m_universalBaseElevation, "m_universalBaseElevation");
      this.m_universalBaseElevation.AutoTabInGrid = false;
      this.m_universalBaseElevation.BackColor = System.Drawing.Color.Transparent;
      this.m_universalBaseElevation.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Elevation;
      ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.m_universalBaseElevation.FormatProperty).SingleRevolutionMode = 2;
      this.m_universalBaseElevation.Name = "m_universalBaseElevation";
      this.m_universalBaseElevation.TabsNeeded = 0;
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Name = "label3";
      // 
      // m_datumLabel
      // 
      resources.ApplyResources(this.m_datumLabel, "m_datumLabel");
      this.m_datumLabel.BackColor = System.Drawing.Color.Transparent;
      this.m_datumLabel.Name = "m_datumLabel";
      // 
      // ultraExplorerBarContainerControl2
      // 
      this.ultraExplorerBarContainerControl2.Controls.Add(this.m_memberSelection);
      this.ultraExplorerBarContainerControl2.Controls.Add(this.alignToLabel);
      this.ultraExplorerBarContainerControl2.Controls.Add(this.m_pointSummaryLabel);
      resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
      this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
      // 
      // m_memberSelection
      // 
      resources.ApplyResources(this.m_memberSelection, "m_memberSelection");
      this.m_memberSelection.AssumeCtrlAtStart = false;
      this.m_memberSelection.BackColor = System.Drawing.Color.Transparent;
      this.m_memberSelection.Name = "m_memberSelection";
      // 
      // alignToLabel
      // 
      resources.ApplyResources(this.alignToLabel, "alignToLabel");
      this.alignToLabel.BackColor = System.Drawing.Color.Transparent;
      this.alignToLabel.Name = "alignToLabel";
      // 
      // m_pointSummaryLabel
      // 
      resources.ApplyResources(this.m_pointSummaryLabel, "m_pointSummaryLabel");
      this.m_pointSummaryLabel.BackColor = System.Drawing.Color.Transparent;
      this.m_pointSummaryLabel.ForeColor = System.Drawing.SystemColors.ControlText;
      this.m_pointSummaryLabel.Name = "m_pointSummaryLabel";
      // 
      // m_explorerBar
      // 
      resources.ApplyResources(this.m_explorerBar, "m_explorerBar");
      this.m_explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
      this.m_explorerBar.AnimationEnabled = false;
      appearance9.Cursor = System.Windows.Forms.Cursors.Default;
      this.m_explorerBar.Appearance = appearance9;
      this.m_explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.m_explorerBar.Controls.Add(this.m_firstGroupContainer);
      this.m_explorerBar.Controls.Add(this.ultraExplorerBarContainerControl2);
      Feature.Container = this.m_firstGroupContainer;
      Feature.Settings.ContainerHeight = 200;
      Feature.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Standard;
      resources.ApplyResources(Feature, "GroupFeature");
      Elevate.Container = this.ultraExplorerBarContainerControl2;
      Elevate.Settings.ContainerHeight = 123;
      resources.ApplyResources(Elevate, "GroupElevation");
      this.m_explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Standard;
      this.m_explorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
      this.m_explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] { Feature, Elevate });
      this.m_explorerBar.GroupSpacing = 6;
      this.m_explorerBar.Margins.Bottom = 6;
      this.m_explorerBar.Margins.Left = 6;
      this.m_explorerBar.Margins.Right = 6;
      this.m_explorerBar.Margins.Top = 6;
      this.m_explorerBar.Name = "m_explorerBar";
      this.m_explorerBar.SettingsKey = "";
      this.m_explorerBar.ShowDefaultContextMenu = false;
      this.m_explorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
      this.m_explorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.m_explorerBar_GroupCollapsing);
      // 
      // SpotElevationUI
      // 
      this.AcceptButton = this.Ok;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.Cancel;
      this.Controls.Add(this.m_explorerBar);
      this.Name = "SpotElevationUI";
      this.Controls.SetChildIndex(this.ButtonPanel, 0);
      this.Controls.SetChildIndex(this.m_explorerBar, 0);
      this.ButtonPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_explorerBar)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Load settings
    /// </summary>
    private void LoadSettings()
    {
      // Setting Checked can raise CheckedChanged, which refills the combo with its current index;
      // the explicit AddIndicator call below then refills it again with the stored index, so the
      // stored choice wins.
      AddIndicatorCheckBox.Checked = OptionsManager.GetBool("SpotElevationLastDefaultAddIndicatorType", true);

      double elev = Brimeto.DiskIO.OptionsManager.GetDouble("SpotElevation_Elevation_", 0.0);
      AutoSameStationCheckBox.Checked = OptionsManager.GetBool("SpotElevationLastDefaultAutoSameStation", false); 

      // Stored combo index; AddIndicator resets it to 0 if it is too large for the list chosen by
      // the checkbox.
      int ind = OptionsManager.GetInt("SpotElevationLastDefaultIndType", 0); 

      AddIndicator(AddIndicatorCheckBox.Checked, ind); 

      m_universalBaseElevation.SetElevation(elev, m_project);
      uint lastPointID = OptionsManager.GetUint(c_LastPointIDSetting, 0);

      if (lastPointID > 0)
      {
        m_layerLayer.SelectBySerialNumber(lastPointID, m_project);
      }

      int pointNumber = m_settings.GetInt32(ConstructionCommandsSettings.ElevatorPointStartingNumberConst);

      // A stored starting number of zero or less is replaced by 1, so numbering never starts below
      // 1.
      m_pointNumberNumericText.Value = pointNumber <= 0 ? 1 : pointNumber;
    }

    // If the Ok button is clicked remember the settings made in the form
    private void SaveSettings()
    {
      // remember indicator auto, add indicator, and indicator
      Brimeto.DiskIO.OptionsManager.SetValue("SpotElevationLastDefaultAddIndicatorType", AddIndicatorCheckBox.Checked); 
      Brimeto.DiskIO.OptionsManager.SetValue("SpotElevationLastDefaultIndType",IndicatorCombo.SelectedIndex); 
      Brimeto.DiskIO.OptionsManager.SetValue("SpotElevationLastDefaultAutoSameStation", AutoSameStationCheckBox.Checked); 

      // Remember universal base elevation. 
      Brimeto.DiskIO.OptionsManager.SetValue("SpotElevation_Elevation_", m_universalBaseElevation.Elevation);

      // remember the point ID for use during point creation.
      Brimeto.DiskIO.OptionsManager.SetValue(c_LastPointIDSetting, m_layerLayer.SelectedSerialNumber());
    }

    /// <summary>
    /// Rebuilds the combo with one resource string per index, the key being the caption plus the
    /// index, e.g. "SpotElevation_IndicatorType_0". If ind is at or beyond the item count it falls
    /// back to 0, e.g. a stored 7 against a shorter list selects the first item.
    /// </summary>
    private void AddIndicator(bool addInd, int ind)
    {
      IndicatorCombo.Items.Clear(); 

      string caption; 
      int maxIndicators; 

      if(addInd)
      {
        caption = "SpotElevation_IndicatorPart_";
        // The count is the last member's value plus one, so every index from 0 up to LeftTick gets
        // an entry.
        maxIndicators = (int)SpotIndicatorPart.LeftTick+ 1; 
      }
      else
      {
        caption = "SpotElevation_IndicatorType_";
        maxIndicators = (int)SpotIndicator.Intersect+ 1; 
      }

      for(int i = 0; i < maxIndicators; ++i)
      {
        IndicatorCombo.Items.Add(AssemblyContext.GetResourceString( caption+ i, true));
      }

      if(ind >= maxIndicators)
      {
        ind = 0;
      }

      IndicatorCombo.SelectedIndex = ind;
    }

    /// <summary>
    /// Returns false, with a status error and a blank summary where relevant, on the first failed
    /// check: point number, empty selection, base elevation, then nothing usable found. As a side
    /// effect it refills m_ep from the selected members.
    /// </summary>
    private bool ValidateConditions()
    {
      // Clears any form-wide error left from an earlier click before the controls are checked
      // again.
      m_StatusProvider.SetError(this, string.Empty);

      if (double.IsNaN(m_pointNumberNumericText.Value))
      {
        m_StatusProvider.SetError(m_pointNumberNumericText, AssemblyContext.GetResourceString("General_Validation_InputIsIncorrect", true));
        return false;
      }
      m_StatusProvider.SetError(m_pointNumberNumericText, string.Empty);
      
      m_StatusProvider.SetError(m_universalBaseElevation, string.Empty); 
      m_StatusProvider.SetError(m_memberSelection, string.Empty); 

      ICollectionOfEntities members = m_memberSelection.SelectedMembers(m_project);

      // Check if something is actually selected.
      if (((System.Collections.ICollection)members).Count <= 0)
      {
        m_StatusProvider.SetError(m_memberSelection, AssemblyContext.GetResourceString("SpotElevation_NoMembersSelected", true));
        m_pointSummaryLabel.Text = ""; 
        m_pointSummaryLabel.Refresh(); 
        return false;
      }

      if(double.IsNaN(m_universalBaseElevation.Elevation))
      {
        m_StatusProvider.SetError(m_universalBaseElevation, AssemblyContext.GetResourceString("SpotElevation_ElevationInput_InvalidElevation", true)); 
        return false;
      }

      m_ep.Clear(); 

      // -1 is the text-driven mode used while Add Indicator is checked; only in the unchecked mode
      // does the combo index map to a SpotIndicator.
      SpotIndicator ind = unchecked((SpotIndicator)(-1)); 

      if(!AddIndicatorCheckBox.Checked)
      {
        ind = (SpotIndicator)IndicatorCombo.SelectedIndex; 
      }

      {
        BlockCollection blocks = (BlockCollection)m_project.GetMemberContainer(MandatoryContainers.Blocks);

        foreach (ISnapIn snapin in members)
        {
          Spot spot = null;

          // Text that AddPrefixSuffix accepts is kept as elevation text; otherwise the first line,
          // stripped of MText codes and lowercased, becomes a spot only if it holds 'x' in Cross
          // mode or '*' in Arrow mode, so "X" also matches Cross.
          if(snapin is TextEntity)
          {
            TextInfo info = new TextInfo( (TextEntity)snapin); 

            if(m_ep.AddPrefixSuffix(info))
            {
              m_ep.AddText(info); 
            }
            else if(info.TextLines.Count > 0)
            {
              string s  = TextInfo.StripMTextCodes(info.TextLines[0].Line); 

              s  = s.ToLower(); 

              if(ind == SpotIndicator.Cross)
              {
                if(s.IndexOf('x') != -1)
                {
                  m_ep.AddSpot( spot = new Spot(ind, info)); 
                }
              }
              else if(ind == SpotIndicator.Arrow)
              {
                if(s.IndexOf('*') != -1)
                {
                  m_ep.AddSpot( spot = new Spot(ind, info)); 
                }
              }
            }
          }

          // In Text mode a Point becomes a spot directly and skips the later steps, members that
          // are neither Point nor BlockReference are skipped, and block references fall through to
          // the checks below.
          if(ind == SpotIndicator.Text)        // Only for the Text output
          {
            Point point  = snapin as Point; 

            BlockReference blockRef = snapin as BlockReference; 

            if(point == null&&blockRef == null)
            {
              continue; 
            }

            if(point != null)
            {
              m_ep.AddSpot( spot = new Spot( point)); 
              continue; 
            }
          }

          // Polysegs are used for every indicator type except Cross and Arrow; for FirstPoint a
          // polyseg is added only when CheckIntersection returns false.
          if(ind != SpotIndicator.Cross&&ind != SpotIndicator.Arrow)    // no point checking
          {
            IPolyseg poly = snapin as IPolyseg; 

            if(poly != null)
            {
              if(ind == SpotIndicator.FirstPoint)
              {
                if(!m_ep.CheckIntersection(poly))
                {
                  m_ep.AddSpot( spot = new Spot(ind, poly)); 
                }
              }
              else
              {
                m_ep.AddSpot( spot = new Spot(ind, poly)); 
              }
            }
          }

          // Reached by every member not skipped by continue; spot is still null when the member
          // produced no spot.
          AddComment(blocks, spot, snapin); 
        }
      }
      
      // Text-driven mode needs at least one elevation text; every other mode needs at least one
      // spot.
      if(ind == unchecked((SpotIndicator)(-1)))
      {
        if(m_ep.Text.Count <= 0)
        {
          m_StatusProvider.SetError(m_memberSelection, AssemblyContext.GetResourceString("SpotElevation_NoTextSelected", true));

          m_pointSummaryLabel.Text = ""; 
          m_pointSummaryLabel.Refresh(); 
          return false;
        }
      }
      else if(m_ep.Spots.Count <= 0)
      {
        m_StatusProvider.SetError(m_memberSelection, AssemblyContext.GetResourceString("SpotElevation_NoIndicatorsSelected", true));

        m_pointSummaryLabel.Text = ""; 
        m_pointSummaryLabel.Refresh(); 
        return false;
      }

      // With Auto Same Station on, any spot whose entity is a block reference fails validation.
      if(AutoSameStationCheckBox.Checked)
      {
        foreach (Spot spot in m_ep.Spots) 
        {
          if(spot.Entity is BlockReference)
          {
            m_StatusProvider.SetError(m_memberSelection, AssemblyContext.GetResourceString("Point_Invalid_Block", true));

            m_pointSummaryLabel.Text = ""; 
            m_pointSummaryLabel.Refresh(); 
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Only in Add Indicator mode does the combo index, read as SpotIndicatorPart, choose the place
    /// in the text: its alignment point, the start of 'A', or the centre of 'x' or '*'. Otherwise,
    /// or for a part not listed, it returns false and p stays at the origin.
    /// </summary>
    private bool GetElevateLocation(TextInfo info, out Brimeto.Vce.Geometry.Point3D p)
    {
      p  = new Brimeto.Vce.Geometry.Point3D( 0,0,0); 

      if(AddIndicatorCheckBox.Checked)
      {
        SpotIndicatorPart part = (SpotIndicatorPart)IndicatorCombo.SelectedIndex;
        switch (part)
        {
          case SpotIndicatorPart.Text:
            p = info.Text.AlignmentPoint;
            return true;
          case SpotIndicatorPart.LeftTick:
            p = info.Start('A');
            return true;
          case SpotIndicatorPart.Cross:
            p = info.Center('x');
            return true;
          case SpotIndicatorPart.Arrow:
            p = info.Center('*');
            return true;
        }
      }
      else
      {
        return false; 
      }

      return false; 
    }

    /// <summary>
    /// Numbers points in sequence from the numeric edit, using m_ep text in text-driven mode and
    /// valid spots otherwise. The number advances only when a point is created, e.g. starting at 10
    /// with three successes ends at 13, and that next number is written to the edit and the
    /// settings for the following run.
    /// </summary>
    private void CreatePoints()
    {
      int pointNumber = Convert.ToInt32(m_pointNumberNumericText.Value);

      SpotIndicator ind = unchecked((SpotIndicator)(-1));

      if (!AddIndicatorCheckBox.Checked)
      {
        ind = (SpotIndicator)IndicatorCombo.SelectedIndex;
      }

      {
        uint layerSN = m_layerLayer.SelectedSerialNumber();

        if ((int)ind == -1)
        {
          foreach (TextInfo info in m_ep.Text)  
          {
            double z = 0;

            // SelectedLine also returns z, an offset added to the elevation below; text with no
            // selected line is skipped.
            TextLine textLine = m_ep.SelectedLine(info, out z);

            if (textLine == null)
            {
              continue;
            }

            Brimeto.Vce.Geometry.Point3D alignmentPoint;
            
            if (GetElevateLocation(info, out alignmentPoint))
            {
              double lineElevation = textLine.Elevation;

              // Elevation is base plus line elevation (NaN counts as 0) plus z, e.g. 100 + 2.5 +
              // 0.3 = 102.8.
              alignmentPoint.Z = m_universalBaseElevation.Elevation + (double.IsNaN(lineElevation) ? 0 : lineElevation) + z;

              if (CreatePoint(pointNumber, layerSN, alignmentPoint))
              {
                pointNumber++;
                numPointsCreated += 1; 
              }
            }
          }
        }
        else
        {
          foreach (Spot spot in m_ep.Spots)
          {
            if (spot.IsValid)
            {
              Brimeto.Vce.Geometry.Point3D p = spot.Location;
              // In spot mode the height m_ep gives for the spot is added to the base elevation.
              p.Z = m_universalBaseElevation.Elevation + m_ep.Elevation(spot);
              if (CreatePoint(pointNumber, layerSN, p))
              {
                pointNumber++;
                numPointsCreated += 1; 
              }
            }
          }
        }

        m_pointNumberNumericText.Value = pointNumber; 

        m_settings.SetInt32("PointStartingNumber", pointNumber); 
      }
    }

    /// <summary>
    /// Creates a point named by its number; when CreatePoint returns null the caller keeps the same
    /// number for the next point.
    /// </summary>
    private bool CreatePoint(int pointNumber, uint layer, Brimeto.Vce.Geometry.Point3D p)
    {
      Brimeto.Vce.Coordinates.Point pt
          = Brimeto.Vce.Coordinates.Point.CreatePoint(m_project, pointNumber.ToString());

      if (pt != null)
      {
        // Arguments are passed in the order Y, X, Z.
        pt.AddCoordinate(new NEECoordinate(p.Y, p.X, p.Z));

        pt.Layer = layer;

        // Feature codes are applied only when the edit holds non-blank text; their nodes are
        // copied from the edit's observation onto a new one populated from this point.
        if (m_featureCodesEdit.Text.Trim().Length <= 0)
        {
          return true;
        }
        else
        {
          FeatureCodeObservation original = (FeatureCodeObservation)((IData)m_featureCodesEdit.Data).Data;

          FeatureCodeObservation current = new FeatureCodeObservation(m_project);
          current.Populate(pt);
          current.ReplaceFeatureNodes(original.FeatureNodeList);
          current.UpdateRawFeature();
          return true;
        }
      }
      return false;
    }

    private void UpdatePointSummaryLabel()
    {
      // The resource string is a format that receives the running count.
      string s = string.Format(AssemblyContext.GetResourceString("SpotElevation_CreatedPoints", true), numPointsCreated);

      this.m_pointSummaryLabel.Text = s;
      m_pointSummaryLabel.Refresh();
    }

    private bool TransactionSafeCreatePoints()
    {
      // Begin and end marks group the transaction at application level under the command caption.
      ITransactionControl tx = m_project.TransactionManager;

      tx.AddBeginMark(CommandGranularity.Application, Command.Caption);

      using (TransactMethodCall call = new TransactMethodCall((ITransactionCollector)tx))
      {
        CreatePoints();

        call.Commit();
      }

      tx.AddEndMark(CommandGranularity.Application);

      // The result is true whenever CreatePoints returns without throwing.
      return true;
    }

    private void m_ok_Click(object sender, System.EventArgs e)
    {
      // Reset the number of points created 
      numPointsCreated = 0; 

      // The wait cursor covers only validation, so it is gone before the dialog below can open.
      using (new PostWaitCursor())
      {
        if (!ValidateConditions())
        {
          return;
        }
      }

      // Display information box with PrefixSuffix summary...
      if (m_ep.PrefixSuffix.Count > 1)
      {
        // The prefix/suffix dialog appears only with more than one entry; cancelling it stops
        // before any point is created.
        using (PadTextDlg dialog = new PadTextDlg(m_ep.PrefixSuffix.GetList(), Command))
        {
          if (dialog.ShowDialog(BrimetoOffice.TheOffice.MainWindow) == System.Windows.Forms.DialogResult.Cancel)
          {
            return;
          }
        }  
      }

      using (new PostWaitCursor())
      {
        SpotIndicator ind = unchecked((SpotIndicator)(-1));

        if (!AddIndicatorCheckBox.Checked)
        {
          ind = (SpotIndicator)IndicatorCombo.SelectedIndex;
        }

        // Pairing happens only in spot mode: Auto Same Station uses AssignTextBlock, otherwise
        // duplicates are removed before AssignText, and CheckSameText runs in both cases.
        if ((int)ind != -1)
        {
          if(AutoSameStationCheckBox.Checked)
          {
            m_ep.AssignTextBlock();
          }
          else
          {
            m_ep.RemoveDuplicate(); 
            m_ep.AssignText(); 
          }

          m_ep.CheckSameText(); 
        }

        if (TransactionSafeCreatePoints())
        { 
          UpdatePointSummaryLabel(); 
        }
      }
    }

    private void m_cancel_Click(object sender, System.EventArgs e)
    {
      CloseCommand();
    }

    private void AddIndicatorCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Passing the current index keeps the selection when it still fits the new list.
      AddIndicator(AddIndicatorCheckBox.Checked, IndicatorCombo.SelectedIndex); 
    }

    private void m_explorerBar_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
    {
      // Collapsing is cancelled while the expansion indicator is hidden, so both groups stay open.
      if (!e.Group.SettingsResolved.ShowExpansionIndicator)
      {
        e.Cancel = true;
      }
    }
  }
}
