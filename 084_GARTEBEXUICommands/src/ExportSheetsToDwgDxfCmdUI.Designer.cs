namespace GARTEBEX.UI.Commands {
   partial class ExportSheetsToDwgDxfCmdUI {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar OptionsGroupbox_Fill_Panel;
      private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
      private Brimeto.Vce.UI.Controls.StatusProvider statusProvider1;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
      private System.Windows.Forms.TreeView sheetsTreeView;
      private Brimeto.Vce.UI.Controls.BrowseFile OutputFolderField;
      private System.Windows.Forms.Label PrefixLabel;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.NumericUpDown SheetCountField;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox FileNameField;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label OutputFolderLabel;
      private System.Windows.Forms.RadioButton DxfRadio;
      private System.Windows.Forms.RadioButton DwgRadio;

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSheetsToDwgDxfCmdUI));
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup SheetsGroupbox_Expanded_Panel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.OutputFolderLabel = new System.Windows.Forms.Label();
        this.DwgRadio = new System.Windows.Forms.RadioButton();
        this.DxfRadio = new System.Windows.Forms.RadioButton();
        this.FileNameField = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.SheetCountField = new System.Windows.Forms.NumericUpDown();
        this.PrefixLabel = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.OutputFolderField = new Brimeto.Vce.UI.Controls.BrowseFile();
        this.sheetsTreeView = new System.Windows.Forms.TreeView();
        this.statusProvider1 = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionsGroupbox_Fill_Panel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
        this.ButtonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.SheetCountField)).BeginInit();
        this.contextMenuStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupbox_Fill_Panel)).BeginInit();
        this.SuspendLayout();
        // 
        // ButtonPanel
        // 
        resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
        // 
        // Cancel
        // 
        resources.ApplyResources(this.Cancel, "Cancel");
        this.Cancel.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // Ok
        // 
        resources.ApplyResources(this.Ok, "Ok");
        this.Ok.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // ultraExplorerBarContainerControl1
        // 
        this.ultraExplorerBarContainerControl1.Controls.Add(this.OutputFolderLabel);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.DwgRadio);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.DxfRadio);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.FileNameField);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.label3);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.label2);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.SheetCountField);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.PrefixLabel);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.label1);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.OutputFolderField);
        this.ultraExplorerBarContainerControl1.Controls.Add(this.sheetsTreeView);
        resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
        this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
        // 
        // OutputFolderLabel
        // 
        resources.ApplyResources(this.OutputFolderLabel, "OutputFolderLabel");
        this.OutputFolderLabel.BackColor = System.Drawing.Color.Transparent;
        this.OutputFolderLabel.Name = "OutputFolderLabel";
        // 
        // DwgRadio
        // 
        resources.ApplyResources(this.DwgRadio, "DwgRadio");
        this.DwgRadio.BackColor = System.Drawing.Color.Transparent;
        this.DwgRadio.Name = "DwgRadio";
        this.DwgRadio.TabStop = true;
        this.DwgRadio.UseVisualStyleBackColor = false;
        // 
        // DxfRadio
        // 
        resources.ApplyResources(this.DxfRadio, "DxfRadio");
        this.DxfRadio.BackColor = System.Drawing.Color.Transparent;
        this.DxfRadio.Name = "DxfRadio";
        this.DxfRadio.TabStop = true;
        this.DxfRadio.UseVisualStyleBackColor = false;
        // 
        // FileNameField
        // 
        resources.ApplyResources(this.FileNameField, "FileNameField");
        this.FileNameField.Name = "FileNameField";
        this.FileNameField.TextChanged += new System.EventHandler(this.FileNameField_TextChanged);
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.Name = "label3";
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Name = "label2";
        // 
        // SheetCountField
        // 
        resources.ApplyResources(this.SheetCountField, "SheetCountField");
        this.SheetCountField.Maximum = new decimal(new int[] {
      30,
      0,
      0,
      0});
        this.SheetCountField.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      0});
        this.SheetCountField.Name = "SheetCountField";
        this.SheetCountField.Value = new decimal(new int[] {
      30,
      0,
      0,
      0});
        this.SheetCountField.ValueChanged += new System.EventHandler(this.SheetCountField_ValueChanged);
        // 
        // PrefixLabel
        // 
        resources.ApplyResources(this.PrefixLabel, "PrefixLabel");
        this.PrefixLabel.BackColor = System.Drawing.Color.Transparent;
        this.PrefixLabel.Name = "PrefixLabel";
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Name = "label1";
        // 
        // OutputFolderField
        // 
        resources.ApplyResources(this.OutputFolderField, "OutputFolderField");
        ((System.Windows.Forms.Control)(this.OutputFolderField)).BackColor = System.Drawing.Color.Transparent;
        this.OutputFolderField.FileDialogType = Brimeto.Sdk.UI.enumFileDialogType.FolderBrowserDialog;
        this.OutputFolderField.FileNamePathValidation = Brimeto.Vce.UI.Controls.BrowseFile.enumFileNamePathValidationType.BrowseFolder;
        ((System.Windows.Forms.Control)(this.OutputFolderField)).Name = "OutputFolderField";
        this.OutputFolderField.StatusProvider = null;
        this.OutputFolderField.AfterDialogClosedEvent += new Brimeto.Vce.UI.Controls.BrowseFile.AfterDialogClosed(this.OutputFolderField_AfterDialogClosedEvent);
        // 
        // sheetsTreeView
        // 
        resources.ApplyResources(this.sheetsTreeView, "sheetsTreeView");
        this.sheetsTreeView.CheckBoxes = true;
        this.sheetsTreeView.Name = "sheetsTreeView";
        this.sheetsTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SheetsTreeView_AfterCheck);
        this.sheetsTreeView.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.SheetsTreeView_BeforeCheck);
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.toolStripMenuItem1,
      this.toolStripMenuItem2});
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
        // 
        // OptionsGroupbox_Fill_Panel
        // 
        this.OptionsGroupbox_Fill_Panel.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
        this.OptionsGroupbox_Fill_Panel.AnimationEnabled = false;
        this.OptionsGroupbox_Fill_Panel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        this.OptionsGroupbox_Fill_Panel.Controls.Add(this.ultraExplorerBarContainerControl1);
        resources.ApplyResources(this.OptionsGroupbox_Fill_Panel, "OptionsGroupbox_Fill_Panel");
        SheetsGroupbox_Expanded_Panel.Container = this.ultraExplorerBarContainerControl1;
        SheetsGroupbox_Expanded_Panel.Key = "SheetsGroupbox_Expanded_Panel";
        SheetsGroupbox_Expanded_Panel.Settings.ContainerHeight = 312;
        SheetsGroupbox_Expanded_Panel.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
        SheetsGroupbox_Expanded_Panel.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
        SheetsGroupbox_Expanded_Panel.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
        resources.ApplyResources(SheetsGroupbox_Expanded_Panel, "SheetsGroupbox_Expanded_Panel");
        this.OptionsGroupbox_Fill_Panel.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            SheetsGroupbox_Expanded_Panel});
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaInnerMargins.Left = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaInnerMargins.Right = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaInnerMargins.Top = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaOuterMargins.Left = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaOuterMargins.Right = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSettings.ItemAreaOuterMargins.Top = 0;
        this.OptionsGroupbox_Fill_Panel.GroupSpacing = 4;
        this.OptionsGroupbox_Fill_Panel.Margins.Bottom = 4;
        this.OptionsGroupbox_Fill_Panel.Margins.Left = 4;
        this.OptionsGroupbox_Fill_Panel.Margins.Right = 4;
        this.OptionsGroupbox_Fill_Panel.Margins.Top = 4;
        this.OptionsGroupbox_Fill_Panel.Name = "OptionsGroupbox_Fill_Panel";
        this.OptionsGroupbox_Fill_Panel.SettingsKey = "GARTEBEX.UI.Commands.ExportSheetsToDwgDxfCmdUI";
        this.OptionsGroupbox_Fill_Panel.ShowDefaultContextMenu = false;
        this.OptionsGroupbox_Fill_Panel.TabStop = false;
        this.OptionsGroupbox_Fill_Panel.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
        this.OptionsGroupbox_Fill_Panel.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.OptionsGroupbox_Fill_Panel_GroupCollapsing);
        // 
        // ExportSheetContainerToDwgDxfCmdUI
        // 
        this.AcceptButton = this.Ok;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.Cancel;
        this.Controls.Add(this.OptionsGroupbox_Fill_Panel);
        this.Name = "ExportSheetContainerToDwgDxfCmdUI";
        this.Controls.SetChildIndex(this.ButtonPanel, 0);
        this.Controls.SetChildIndex(this.OptionsGroupbox_Fill_Panel, 0);
        this.ButtonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.SheetCountField)).EndInit();
        this.contextMenuStrip1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.OptionsGroupbox_Fill_Panel)).EndInit();
        this.ResumeLayout(false);

      }
      #endregion
   }
}
