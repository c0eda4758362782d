/*
 * Builds the export dialog's controls in three steps, and InitializeComponent must run them in a
 * fixed order. BrowseFileTIN and Options only create the controls. Options also suspends layout on
 * the containers, the explorer bar and the form, and begins the bar's initialization.
 * ControlsProperties then nests and configures the controls, wires their events to handlers in the
 * main class, and pulls text and geometry from resources keyed by the string constants. It ends by
 * resuming every layout suspended in Options, so it cannot run first or on its own.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands
{
  partial class ExportToTrendPointCmdUI
  {
    #region Methods
    //
    //
    //

    private void BrowseFileTIN()
    {
      // The output file label and browse control are only created here; ControlsProperties later
      // places them in the first group container and configures them.
      this.labelFile = new Label();
      this.fileOutput = new BrowseFile();
    }

    //
    //
    //

    private void Options()
    {
      this.ultraExplorerBarSettings = new UltraExplorerBar();
      this.ultraExplorerBarSettingsGroup1Container = new UltraExplorerBarContainerControl();
      this.ultraExplorerBarSettingsGroup2Container = new UltraExplorerBarContainerControl();
      // The StatusProvider receives this.components, which InitializeComponent creates before
      // calling Options; running Options first would pass null.
      this.statusMessages = new StatusProvider(this.components);
      this.pointSelection = new MemberSelection();
      this.labelPoint = new Label();
      this.labelData = new Label();
      this.dataSelection = new MemberSelection();
      this.labelPointClouds = new Label();
      this.pointCloudSelection = new MemberSelection();
      // Each SuspendLayout here, and the BeginInit above, has a matching ResumeLayout or EndInit
      // at the end of ControlsProperties, so controls are laid out once after everything is
      // configured.
      this.ButtonPanel.SuspendLayout();
      this.ultraExplorerBarSettingsGroup1Container.SuspendLayout();
      this.ultraExplorerBarSettingsGroup2Container.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarSettings)).BeginInit();
      this.ultraExplorerBarSettings.SuspendLayout();
      this.SuspendLayout();
    }

    #endregion

    //
    //
    //

    #region Properties
    //
    //

    private void ControlsProperties()
    {
      // ApplyResources(object, name) reads entries stored as name.Property for this type, so
      // texts, sizes and positions come from resources rather than from this code.
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToTrendPointCmdUI));
      // Both groups are locals and stay reachable only through the bar's Groups collection after
      // the AddRange below.
      var ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
      var ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
      this.ultraExplorerBarSettings.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
      this.ultraExplorerBarSettings.AnimationEnabled = false;
      this.ultraExplorerBarSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.ultraExplorerBarSettings.Controls.Add(this.ultraExplorerBarSettingsGroup1Container);
      this.ultraExplorerBarSettings.Controls.Add(this.ultraExplorerBarSettingsGroup2Container);
      // The bar uses the same resource prefix as the form itself (see the form section below), so
      // both read entries under that one name.
      resources.ApplyResources(this.ultraExplorerBarSettings, commandDialogControlName);
      // The handler cancels collapsing for any group whose ShowExpansionIndicator is not True;
      // both groups set it to False, so neither can collapse.
      this.ultraExplorerBarSettings.GroupCollapsing += this.ultraExplorerBarSettings_GroupCollapsing;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaInnerMargins.Left = 0;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaInnerMargins.Right = 0;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaInnerMargins.Top = 0;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaOuterMargins.Left = 0;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaOuterMargins.Right = 0;
      this.ultraExplorerBarSettings.GroupSettings.ItemAreaOuterMargins.Top = 0;
      this.ultraExplorerBarSettings.GroupSpacing = 10;
      this.ultraExplorerBarSettings.Margins.Bottom = 10;
      this.ultraExplorerBarSettings.Margins.Left = 10;
      this.ultraExplorerBarSettings.Margins.Right = 10;
      this.ultraExplorerBarSettings.Margins.Top = 10;
      this.ultraExplorerBarSettings.Name = commandDialogControlName;
      this.ultraExplorerBarSettings.SettingsKey = commandDialogControlSettingsKey;
      this.ultraExplorerBarSettings.ShowDefaultContextMenu = false;
      this.ultraExplorerBarSettings.TabStop = false;
      this.ultraExplorerBarSettings.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
      //
      // buttonPanel
      //
      resources.ApplyResources(this.ButtonPanel, commandDialogControlButtonPanel);
      //
      // buttonCancel
      //
      resources.ApplyResources(this.Cancel, commandDialogControlButtonCancel);
      // Cancel does nothing when exitAfterCommandExecution is set; Ok validates the file first and
      // only then exports and closes the command.
      this.Cancel.Click += this.ButtonCancel_Click;
      //
      // buttonOk
      //
      resources.ApplyResources(this.Ok, commandDialogControlButtonOk);
      this.Ok.Click += this.ButtonOk_Click;
      //
      // ultraExplorerBarSettingsGroup1Container
      //
      this.ultraExplorerBarSettingsGroup1Container.Controls.Add(this.labelFile);
      // The first group holds only the file label and the browse control.
      this.ultraExplorerBarSettingsGroup1Container.Controls.Add(this.fileOutput);
      resources.ApplyResources(this.ultraExplorerBarSettingsGroup1Container, commandDialogControlSettingsGroup1Container);
      this.ultraExplorerBarSettingsGroup1Container.Name = commandDialogControlSettingsGroup1Container;
      //
      // ultraExplorerBarSettingsGroup2Container
      //
      this.ultraExplorerBarSettingsGroup2Container.Controls.Add(this.pointCloudSelection);
      // The second group holds the three member selections, each next to its label.
      this.ultraExplorerBarSettingsGroup2Container.Controls.Add(this.labelPointClouds);
      this.ultraExplorerBarSettingsGroup2Container.Controls.Add(this.dataSelection);
      this.ultraExplorerBarSettingsGroup2Container.Controls.Add(this.labelData);
      this.ultraExplorerBarSettingsGroup2Container.Controls.Add(this.pointSelection);
      this.ultraExplorerBarSettingsGroup2Container.Controls.Add(this.labelPoint);
      resources.ApplyResources(this.ultraExplorerBarSettingsGroup2Container, commandDialogControlSettingsGroup2Container);
      this.ultraExplorerBarSettingsGroup2Container.Name = commandDialogControlSettingsGroup2Container;
      //
      // labelFile
      //
      resources.ApplyResources(this.labelFile, commandDialogControlSettingsGroup1LabelFile);
      this.labelFile.BackColor = System.Drawing.Color.Transparent;
      this.labelFile.Name = commandDialogControlSettingsGroup1LabelFile;
      //
      // fileOutput
      //
      this.fileOutput.BackColor = System.Drawing.Color.Transparent;
      // Errors are not routed through the control's own provider; the main class sets and clears
      // them on statusMessages instead.
      this.fileOutput.StatusProvider = null;
      // Editing the path clears its error. Entering the field stops the point and data selections
      // from following the global selection.
      this.fileOutput.TextChanged += this.BrowseFile_TextChanged;
      this.fileOutput.Enter += this.FileOutput_Enter;
      this.fileOutput.CausesValidation = false;
      this.fileOutput.EditControlType = BrowseFile.enumEditControlType.Editable;
      // A save dialog with OverwritePrompt off (below): the overwrite question is instead asked on
      // Ok, when ValidateFileOutput finds that the file exists.
      this.fileOutput.FileDialogType = enumFileDialogType.SaveFileDialog;
      // Fields[0] is "fileName", used both as the resource prefix and as the control Name.
      resources.ApplyResources(this.fileOutput, commandDialogControlSettingsGroup1Fields[0]);
      this.fileOutput.Name = commandDialogControlSettingsGroup1Fields[0];
      this.fileOutput.OverwritePrompt = false;
      this.fileOutput.RestoreDirectory = true;
      //
      // ultraExplorerBarGroup1
      //
      ultraExplorerBarGroup1.Container = this.ultraExplorerBarSettingsGroup1Container;
      resources.ApplyResources(ultraExplorerBarGroup1, commandDialogControlSettingsGroup1Name);
      ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup1)).ForceApplyResources = "Key, Description, BuiltInTooltipToolTipText, Text, SettingsKeyImage, IMP_Interactive" +
          "ImagePreview";
      // Group 1 gets a fixed 46-pixel container and a hidden header, so it appears as a bare file
      // row.
      ultraExplorerBarGroup1.Key = commandDialogControlSettingsGroup1Name;
      ultraExplorerBarGroup1.Settings.ContainerHeight = 46;
      ultraExplorerBarGroup1.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
      ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
      ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ExplorerBarNavigationPane;
      //
      // ultraExplorerBarGroup2
      //
      ultraExplorerBarGroup2.Container = this.ultraExplorerBarSettingsGroup2Container;
      // Unlike group 1, no Key is assigned here and the header visibility is left unset.
      resources.ApplyResources(ultraExplorerBarGroup2, commandDialogControlSettingsGroup2Name);
      ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup2)).ForceApplyResources = "Key, Description, BuiltInTooltipToolTipText, Text, SettingsKeyImage, IMP_Interactive" +
          "ImagePreview";
      ultraExplorerBarGroup2.Settings.ContainerHeight = 45;
      ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
      ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ExplorerBarNavigationPane;
      // The order of the AddRange decides the display order: the file group first, then the
      // selections.
      this.ultraExplorerBarSettings.Groups.AddRange(new UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
      //
      // labelData
      //
      resources.ApplyResources(this.labelData, commandDialogControlSettingsGroup2LabelTriangulation);
      // The constant's value ends in "LabelTin", not "LabelTriangulation", and the resource lookup
      // uses the value.
      this.labelData.BackColor = System.Drawing.Color.Transparent;
      this.labelData.Name = commandDialogControlSettingsGroup2LabelTriangulation;
      //
      // dataSelection
      //
      resources.ApplyResources(this.dataSelection, commandDialogControlSettingsGroup2Fields[0]);
      this.dataSelection.BackColor = System.Drawing.Color.Transparent;
      this.dataSelection.Name = commandDialogControlSettingsGroup2Fields[0];
      // All three selections start with PrePopulate off and without following the global
      // selection; their Enter handlers let only the focused one follow it.
      this.dataSelection.StatusProvider = null;
      this.dataSelection.PrePopulate = false;
      this.dataSelection.ProcessGlobalSelectionChanges = false;
      this.dataSelection.UseLocalSelection = true;
      // The three selections share one ValueChanged handler, which clears the errors on all three
      // at once.
      this.dataSelection.ValueChanged += this.TIN_ValueChanged;
      this.dataSelection.Enter += this.DataSelection_Enter;
      // On Leave, members that fail IsValidAdditional are dropped, but SetSelection is called only
      // when the count of valid members differs from Count.
      this.dataSelection.Leave += this.DataSelection_Leave;
      //
      // labelPoints
      //
      resources.ApplyResources(this.labelPoint, commandDialogControlSettingsGroup2LabelPoints);
      this.labelPoint.BackColor = System.Drawing.Color.Transparent;
      this.labelPoint.Name = commandDialogControlSettingsGroup2LabelPoints;
      //
      // labelPointClouds
      //
      resources.ApplyResources(this.labelPointClouds, commandDialogControlSettingsGroup2LabelPointClouds);
      this.labelPointClouds.BackColor = System.Drawing.Color.Transparent;
      this.labelPointClouds.Name = commandDialogControlSettingsGroup2LabelPointClouds;
      //
      // pointSelection
      //
      resources.ApplyResources(this.pointSelection, commandDialogControlSettingsGroup2Fields[1]);
      this.pointSelection.BackColor = System.Drawing.Color.Transparent;
      this.pointSelection.Name = commandDialogControlSettingsGroup2Fields[1];
      this.pointSelection.StatusProvider = null;
      this.pointSelection.PrePopulate = false;
      this.pointSelection.ProcessGlobalSelectionChanges = false;
      this.pointSelection.UseLocalSelection = true;
      this.pointSelection.ValueChanged += this.TIN_ValueChanged;
      this.pointSelection.Enter += this.PointSelection_Enter;
      this.pointSelection.Leave += this.PointSelection_Leave;
      //
      // pointCloudSelection
      //
      resources.ApplyResources(this.pointCloudSelection, commandDialogControlSettingsGroup2Fields[2]);
      this.pointCloudSelection.BackColor = System.Drawing.Color.Transparent;
      this.pointCloudSelection.Name = commandDialogControlSettingsGroup2Fields[2];
      this.pointCloudSelection.StatusProvider = null;
      this.pointCloudSelection.PrePopulate = false;
      this.pointCloudSelection.ProcessGlobalSelectionChanges = false;
      this.pointCloudSelection.UseLocalSelection = true;
      this.pointCloudSelection.ValueChanged += this.TIN_ValueChanged;
      this.pointCloudSelection.Enter += this.PointCloudSelection_Enter;
      this.pointCloudSelection.Leave += this.PointCloudSelection_Leave;
      //
      // ExportToTrendPointCmdUI
      //
      resources.ApplyResources(this, commandDialogControlName);
      // The Enter key raises Ok's click, which runs ButtonOk_Click, and Escape maps to Cancel.
      this.AcceptButton = this.Ok;
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.Cancel;
      this.Controls.Add(this.ultraExplorerBarSettings);
      this.Name = commandDialogControlName;
      // After these two calls the bar sits at child index 0, in front, with the button panel
      // directly behind it; this z-order sets the order in which docked children are laid out.
      this.Controls.SetChildIndex(this.ButtonPanel, 0);
      this.Controls.SetChildIndex(this.ultraExplorerBarSettings, 0);
      // The containers resume without an immediate layout, then PerformLayout lays out their
      // children once with all their settings in place.
      this.ultraExplorerBarSettingsGroup1Container.ResumeLayout(false);
      this.ultraExplorerBarSettingsGroup1Container.PerformLayout();
      this.ultraExplorerBarSettingsGroup2Container.ResumeLayout(false);
      this.ultraExplorerBarSettingsGroup2Container.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarSettings)).EndInit();
      this.ultraExplorerBarSettings.ResumeLayout(false);
      this.ButtonPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
