#pragma warning disable 1591
namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    public partial class CracksDisplaySettingsUI // WinForms designer version
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CracksDisplaySettingsUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup_CracksDisplaySettings_Width = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup_CracksDisplaySettings_DamageType = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup_CracksDisplaySettings_NameSettings = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            ExplorerBarContainer_Width = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            m_WidthColorLegendUIContainerCtrl = new WidthColorLegendUICtrl(Command);
            m_DamageTypeColorLegendUIContainerControl = new DamageTypeColorLegendUI(Command);
            ImportDataButton = new System.Windows.Forms.Button();
            ExportCurrentDataButton = new System.Windows.Forms.Button();
            ExplorerBarContainer_DamageType = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            m_WidthStyleCombobox = new System.Windows.Forms.ComboBox();
            ExplorerBarContainer_NameSettings = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            m_ShowCrackNamesCheckbox = new System.Windows.Forms.CheckBox();
            m_ShowDamageNamesCheckbox = new System.Windows.Forms.CheckBox();
            ExplorerBar_Main = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            m_HelpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ExplorerBar_Main).BeginInit();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += OnCancelClicked;
            // 
            // Ok
            // 
            resources.ApplyResources(Ok, "Ok");
            // 
            // ExplorerBarContainer_Width
            // 
            ExplorerBarContainer_Width.Controls.Add(m_WidthColorLegendUIContainerCtrl);
            ExplorerBarContainer_Width.Controls.Add(ImportDataButton);
            ExplorerBarContainer_Width.Controls.Add(ExportCurrentDataButton);
            ExplorerBarContainer_Width.Controls.Add(m_DamageTypeColorLegendUIContainerControl);
            resources.ApplyResources(ExplorerBarContainer_Width, "ExplorerBarContainer_Width");
            ExplorerBarContainer_Width.Name = "ExplorerBarContainer_Width";
            // 
            // m_WidthColorLegendUI
            // 
            resources.ApplyResources(this.m_WidthColorLegendUIContainerCtrl, "m_WidthColorLegendUI");
            this.m_WidthColorLegendUIContainerCtrl.Name = "m_WidthColorLegendUI";
            // 
            // m_DamageTypeColorLegendUI
            // 
            resources.ApplyResources(this.m_DamageTypeColorLegendUIContainerControl, "m_DamageTypeColorLegendUI");
            this.m_DamageTypeColorLegendUIContainerControl.Name = "m_DamageTypeColorLegendUI";
            // 
            // ImportDataButton
            // 
            resources.ApplyResources(this.ImportDataButton, "ImportDataButton");
            this.ImportDataButton.Name = "ImportDataButton";
            this.ImportDataButton.Click += OnImportDataClicked;
            // 
            // ExportCurrentDataButton
            // 
            resources.ApplyResources(this.ExportCurrentDataButton, "ExportCurrentDataButton");
            this.ExportCurrentDataButton.Name = "ExportCurrentDataButton";
            this.ExportCurrentDataButton.Click += OnExportDataClicked;
            // 
            // ExplorerBarContainer_DamageType
            // 
            ExplorerBarContainer_DamageType.Controls.Add(this.m_WidthStyleCombobox);
            resources.ApplyResources(ExplorerBarContainer_DamageType, "ExplorerBarContainer_DamageType");
            ExplorerBarContainer_DamageType.Name = "ExplorerBarContainer_DamageType";
            // 
            // m_WidthStyleCombobox
            // 
            this.m_WidthStyleCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_WidthStyleCombobox.FormattingEnabled = true;
            resources.ApplyResources(this.m_WidthStyleCombobox, "m_WidthStyleCombobox");
            this.m_WidthStyleCombobox.Name = "m_WidthStyleCombobox";
            // 
            // ExplorerBarContainer_NameSettings
            // 
            ExplorerBarContainer_NameSettings.Controls.Add(m_ShowCrackNamesCheckbox);
            ExplorerBarContainer_NameSettings.Controls.Add(m_ShowDamageNamesCheckbox);
            resources.ApplyResources(ExplorerBarContainer_NameSettings, "ExplorerBarContainer_NameSettings");
            ExplorerBarContainer_NameSettings.Name = "ExplorerBarContainer_NameSettings";
            // 
            // m_ShowCrackNamesCheckbox
            // 
            resources.ApplyResources(m_ShowCrackNamesCheckbox, "m_ShowCrackNamesCheckbox");
            m_ShowCrackNamesCheckbox.BackColor = System.Drawing.Color.Transparent;
            m_ShowCrackNamesCheckbox.Name = "m_ShowCrackNamesCheckbox";
            m_ShowCrackNamesCheckbox.UseVisualStyleBackColor = true;
            // 
            // m_ShowDamageNamesCheckbox
            // 
            resources.ApplyResources(m_ShowDamageNamesCheckbox, "m_ShowDamageNamesCheckbox");
            m_ShowDamageNamesCheckbox.BackColor = System.Drawing.Color.Transparent;
            m_ShowDamageNamesCheckbox.Name = "m_ShowDamageNamesCheckbox";
            m_ShowDamageNamesCheckbox.UseVisualStyleBackColor = true;
            // 
            // ExplorerBar_Main
            // 
            ExplorerBar_Main.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            ExplorerBar_Main.AnimationEnabled = true;
            appearance1.Cursor = System.Windows.Forms.Cursors.Default;
            ExplorerBar_Main.Appearance = appearance1;
            ExplorerBar_Main.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ExplorerBar_Main.Controls.Add(ExplorerBarContainer_Width);
            ExplorerBar_Main.Controls.Add(ExplorerBarContainer_DamageType);
            ExplorerBar_Main.Controls.Add(ExplorerBarContainer_NameSettings);
            resources.ApplyResources(ExplorerBar_Main, "ExplorerBar_Main");
            ultraExplorerBarGroup_CracksDisplaySettings_Width.Container = ExplorerBarContainer_Width;
            ultraExplorerBarGroup_CracksDisplaySettings_Width.Settings.ContainerHeight = 41;
            ultraExplorerBarGroup_CracksDisplaySettings_Width.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup_CracksDisplaySettings_Width.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
            resources.ApplyResources(ultraExplorerBarGroup_CracksDisplaySettings_Width, "ultraExplorerBarGroup_CracksDisplaySettings_Width");
            ultraExplorerBarGroup_CracksDisplaySettings_DamageType.Container = ExplorerBarContainer_DamageType;
            ultraExplorerBarGroup_CracksDisplaySettings_DamageType.Settings.ContainerHeight = 18;
            ultraExplorerBarGroup_CracksDisplaySettings_DamageType.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup_CracksDisplaySettings_DamageType.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
            resources.ApplyResources(ultraExplorerBarGroup_CracksDisplaySettings_DamageType, "ultraExplorerBarGroup_CracksDisplaySettings_DamageType");
            ultraExplorerBarGroup_CracksDisplaySettings_NameSettings.Container = ExplorerBarContainer_NameSettings;
            ultraExplorerBarGroup_CracksDisplaySettings_NameSettings.Settings.ContainerHeight = 18;
            ultraExplorerBarGroup_CracksDisplaySettings_NameSettings.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup_CracksDisplaySettings_NameSettings.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
            resources.ApplyResources(ultraExplorerBarGroup_CracksDisplaySettings_NameSettings, "ultraExplorerBarGroup_CracksDisplaySettings_NameSettings");
            ExplorerBar_Main.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup_CracksDisplaySettings_Width,
            ultraExplorerBarGroup_CracksDisplaySettings_DamageType,
            ultraExplorerBarGroup_CracksDisplaySettings_NameSettings});
            ExplorerBar_Main.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            ExplorerBar_Main.GroupSettings.ItemAreaInnerMargins.Left = 0;
            ExplorerBar_Main.GroupSettings.ItemAreaInnerMargins.Right = 0;
            ExplorerBar_Main.GroupSettings.ItemAreaInnerMargins.Top = 0;
            ExplorerBar_Main.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            ExplorerBar_Main.GroupSettings.ItemAreaOuterMargins.Left = 0;
            ExplorerBar_Main.GroupSettings.ItemAreaOuterMargins.Right = 0;
            ExplorerBar_Main.GroupSettings.ItemAreaOuterMargins.Top = 0;
            ExplorerBar_Main.GroupSpacing = 4;
            ExplorerBar_Main.Margins.Bottom = 4;
            ExplorerBar_Main.Margins.Left = 4;
            ExplorerBar_Main.Margins.Right = 4;
            ExplorerBar_Main.Margins.Top = 4;
            ExplorerBar_Main.Name = "ExplorerBar_Main";
            ExplorerBar_Main.SettingsKey = "{73CFBF04-1E53-492D-A05D-E3B80EE366A9}";
            ExplorerBar_Main.ShowDefaultContextMenu = false;
            ExplorerBar_Main.TabStop = false;
            ExplorerBar_Main.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            ExplorerBar_Main.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(ExplorerBar_Main_OnGroupCollapsing);
            // 
            // CracksDisplaySettingsUI
            // 
            AcceptButton = Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            CancelButton = Cancel;
            Controls.Add(ExplorerBar_Main);
            Name = "CracksDisplaySettingsUI";
            m_HelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += OnEditCracksDisplaySettingsDefaultUILoad;
            Controls.SetChildIndex(ExplorerBar_Main, 0);
            Controls.SetChildIndex(ButtonPanel, 0);
            ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ExplorerBar_Main)).EndInit();
            ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ExplorerBar_Main;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ExplorerBarContainer_Width;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ExplorerBarContainer_DamageType;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ExplorerBarContainer_NameSettings;

        private WidthColorLegendUICtrl m_WidthColorLegendUIContainerCtrl = null;

        private DamageTypeColorLegendUI m_DamageTypeColorLegendUIContainerControl = null;

        private System.Windows.Forms.Button ImportDataButton;
        private System.Windows.Forms.Button ExportCurrentDataButton;

        private System.Windows.Forms.ComboBox m_WidthStyleCombobox;
        private System.Windows.Forms.CheckBox m_ShowCrackNamesCheckbox;
        private System.Windows.Forms.CheckBox m_ShowDamageNamesCheckbox;

        private Brimeto.Vce.UI.Controls.IndependentZHelpProvider m_HelpProvider;
    }
}
#pragma warning restore 1591
