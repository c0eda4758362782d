namespace GARTEBEX.UI.Commands
{
    partial class ImportCSVIntoPointCloudCmdUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Brimeto.Vce.UI.Controls.StatusProvider _statusProvider1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkCloseOnStartUp;
        private System.Windows.Forms.ComboBox comboBoxSetting;
        private Brimeto.Vce.UI.Controls.BrowseFile fileBrowser1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkCreateLas;
        private System.Windows.Forms.ComboBox comboBoxDuplcatedPoint;
        private System.Windows.Forms.Label label4;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCSVIntoPointCloudCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.comboBoxDuplcatedPoint = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkCreateLas = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fileBrowser1 = new Brimeto.Vce.UI.Controls.BrowseFile();
            this.comboBoxSetting = new System.Windows.Forms.ComboBox();
            this.chkCloseOnStartUp = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._statusProvider1 = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.CanCencelButtonClick);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.AnimationEnabled = false;
            this.ultraExplorerBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup1.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar1.GroupSpacing = 4;
            resources.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
            this.ultraExplorerBar1.Margins.Bottom = 4;
            this.ultraExplorerBar1.Margins.Left = 4;
            this.ultraExplorerBar1.Margins.Right = 4;
            this.ultraExplorerBar1.Margins.Top = 4;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.SettingsKey = "Hoops_Styles";
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.TabStop = false;
            this.ultraExplorerBar1.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar1_GroupCollapsing);
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboBoxDuplcatedPoint);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label4);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.chkCreateLas);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label3);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.fileBrowser1);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboBoxSetting);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.chkCloseOnStartUp);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label2);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label1);
            resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            // 
            // comboBoxDuplcatedPoint
            // 
            resources.ApplyResources(this.comboBoxDuplcatedPoint, "comboBoxDuplcatedPoint");
            this.comboBoxDuplcatedPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDuplcatedPoint.FormattingEnabled = true;
            this.comboBoxDuplcatedPoint.Name = "comboBoxDuplcatedPoint";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkCreateLas
            // 
            this.chkCreateLas.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkCreateLas, "chkCreateLas");
            this.chkCreateLas.Name = "chkCreateLas";
            this.chkCreateLas.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // fileBrowser1
            // 
            this.fileBrowser1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.fileBrowser1, "fileBrowser1");
            this.fileBrowser1.Name = "fileBrowser1";
            this.fileBrowser1.StatusProvider = null;
            this.fileBrowser1.LostFocus += new System.EventHandler(this.fileBrowser1_LostFocus);
            this.fileBrowser1.TextChanged += new System.EventHandler(this.filBrowser1_TextChanged);
            // 
            // comboBoxSetting
            // 
            this.comboBoxSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSetting, "comboBoxSetting");
            this.comboBoxSetting.FormattingEnabled = true;
            this.comboBoxSetting.Name = "comboBoxSetting";
            this.comboBoxSetting.DropDown += new System.EventHandler(this.comboBoxSetting_DropDown);
            this.comboBoxSetting.SelectedIndexChanged += new System.EventHandler(this.SelectedSettingChanged);
            this.comboBoxSetting.DropDownClosed += new System.EventHandler(this.comboBoxSetting_DropDownClosed);
            // 
            // chkCloseOnStartUp
            // 
            resources.ApplyResources(this.chkCloseOnStartUp, "chkCloseOnStartUp");
            this.chkCloseOnStartUp.BackColor = System.Drawing.Color.Transparent;
            this.chkCloseOnStartUp.Checked = true;
            this.chkCloseOnStartUp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCloseOnStartUp.Name = "chkCloseOnStartUp";
            this.chkCloseOnStartUp.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ImportCSVIntoPointCloudCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ultraExplorerBar1);
            this.Name = "ImportCSVIntoPointCloudCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ultraExplorerBar1, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
