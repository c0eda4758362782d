namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    partial class MissionTrajectoryColorizationCmdUI
    {
        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblApplicationColoring = new System.Windows.Forms.Label();
            this.tabCtrlHightlightTypes = new System.Windows.Forms.TabControl();
            this.tpgMissionTime = new System.Windows.Forms.TabPage();
            this.tblPnlMissonDateColorPicker = new System.Windows.Forms.TableLayoutPanel();
            this.cPickRealTimeColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.label3 = new System.Windows.Forms.Label();
            this.lblProcessedColorPicker = new System.Windows.Forms.Label();
            this.cPickProcessedColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.cbxColorization = new System.Windows.Forms.ComboBox();
            this.btnClearMissionParameters = new System.Windows.Forms.Button();
            this.panelUI = new System.Windows.Forms.Panel();
            this.tpgObnofen = new System.Windows.Forms.TabPage();
            this.pnlObnofen = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tabCtrlHightlightTypes.SuspendLayout();
            this.tpgMissionTime.SuspendLayout();
            this.tblPnlMissonDateColorPicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cPickRealTimeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPickProcessedColor)).BeginInit();
            this.tpgObnofen.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.panelUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tabCtrlHightlightTypes, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(360, 308);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.flowLayoutPanel2.Controls.Add(this.lblApplicationColoring);
            this.flowLayoutPanel2.Controls.Add(this.cbxColorization);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 253);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(353, 51);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // lblApplicationColoring
            // 
            this.lblApplicationColoring.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblApplicationColoring.AutoSize = true;
            this.lblApplicationColoring.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplicationColoring.Location = new System.Drawing.Point(3, 23);
            this.lblApplicationColoring.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.lblApplicationColoring.Name = "lblApplicationColoring";
            this.lblApplicationColoring.Size = new System.Drawing.Size(157, 17);
            this.lblApplicationColoring.TabIndex = 5;
            this.lblApplicationColoring.Text = "Mode d\'application:";
            // 
            // tabCtrlHightlightTypes
            // 
            this.tabCtrlHightlightTypes.Controls.Add(this.tpgMissionTime);
            this.tabCtrlHightlightTypes.Controls.Add(this.tpgObnofen);
            this.tabCtrlHightlightTypes.SelectedIndex = 1;
            this.tabCtrlHightlightTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlHightlightTypes.Location = new System.Drawing.Point(3, 3);
            this.tabCtrlHightlightTypes.Name = "tabCtrlHightlightTypes";
            this.tabCtrlHightlightTypes.Size = new System.Drawing.Size(353, 244);
            this.tabCtrlHightlightTypes.TabIndex = 0;
            this.tabCtrlHightlightTypes.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrlHightlightTypes_Selected);
            // 
            // tpgMissionTime
            // 
            this.tpgMissionTime.Controls.Add(this.tblPnlMissonDateColorPicker);
            this.tpgMissionTime.Location = new System.Drawing.Point(4, 29);
            this.tpgMissionTime.Name = "tpgMissionTime";
            this.tpgMissionTime.Padding = new System.Windows.Forms.Padding(3);
            this.tpgMissionTime.Size = new System.Drawing.Size(345, 211);
            this.tpgMissionTime.TabIndex = 1;
            this.tpgMissionTime.Text = "Mission time";
            this.tpgMissionTime.UseVisualStyleBackColor = true;
            // 
            // tblPnlMissonDateColorPicker
            // 
            this.tblPnlMissonDateColorPicker.AutoSize = true;
            this.tblPnlMissonDateColorPicker.ColumnCount = 2;
            this.tblPnlMissonDateColorPicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPnlMissonDateColorPicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPnlMissonDateColorPicker.Controls.Add(this.cPickRealTimeColor, 0, 0);
            this.tblPnlMissonDateColorPicker.Controls.Add(this.label3, 1, 0);
            this.tblPnlMissonDateColorPicker.Controls.Add(this.lblProcessedColorPicker, 1, 1);
            this.tblPnlMissonDateColorPicker.Controls.Add(this.cPickProcessedColor, 0, 1);
            this.tblPnlMissonDateColorPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblPnlMissonDateColorPicker.Location = new System.Drawing.Point(5, 5);
            this.tblPnlMissonDateColorPicker.Name = "tblPnlMissonDateColorPicker";
            this.tblPnlMissonDateColorPicker.RowCount = 2;
            this.tblPnlMissonDateColorPicker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlMissonDateColorPicker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlMissonDateColorPicker.Size = new System.Drawing.Size(115, 34);
            this.tblPnlMissonDateColorPicker.TabIndex = 1;
            // 
            // cPickRealTimeColor
            // 
            this.cPickRealTimeColor.Color = System.Drawing.Color.Red;
            this.cPickRealTimeColor.Location = new System.Drawing.Point(5, 5);
            this.cPickRealTimeColor.Name = "cPickRealTimeColor";
            this.cPickRealTimeColor.Size = new System.Drawing.Size(50, 23);
            this.cPickRealTimeColor.TabIndex = 1;
            this.cPickRealTimeColor.Text = "ultraColorPicker1";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Temps réel";
            // 
            // lblProcessedColorPicker
            // 
            this.lblProcessedColorPicker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProcessedColorPicker.AutoSize = true;
            this.lblProcessedColorPicker.Location = new System.Drawing.Point(61, 34);
            this.lblProcessedColorPicker.Name = "lblProcessedColorPicker";
            this.lblProcessedColorPicker.Size = new System.Drawing.Size(46, 17);
            this.lblProcessedColorPicker.TabIndex = 6;
            this.lblProcessedColorPicker.Text = "Calculé";
            // 
            // cPickProcessedColor
            // 
            this.cPickProcessedColor.Color = System.Drawing.Color.Green;
            this.cPickProcessedColor.Location = new System.Drawing.Point(5, 34);
            this.cPickProcessedColor.Name = "cPickProcessedColor";
            this.cPickProcessedColor.Size = new System.Drawing.Size(50, 23);
            this.cPickProcessedColor.TabIndex = 2;
            this.cPickProcessedColor.Text = "ultraColorPicker1";
            // 
            // cbxColorization
            // 
            this.cbxColorization.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbxColorization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxColorization.FormattingEnabled = true;
            this.cbxColorization.Location = new System.Drawing.Point(168, 3);
            this.cbxColorization.Name = "cbxColorization";
            this.cbxColorization.Size = new System.Drawing.Size(175, 23);
            this.cbxColorization.TabIndex = 1;
            this.cbxColorization.SelectedIndexChanged += new System.EventHandler(this.OnColorModeChanged);
            // 
            // btnClearMissionParameters
            // 
            this.btnClearMissionParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearMissionParameters.Location = new System.Drawing.Point(5, 5);
            this.btnClearMissionParameters.Name = "btnClearMissionParameters";
            this.btnClearMissionParameters.Size = new System.Drawing.Size(110, 26);
            this.btnClearMissionParameters.TabIndex = 0;
            this.btnClearMissionParameters.Text = "Restore mixed mode";
            this.btnClearMissionParameters.UseVisualStyleBackColor = true;
            this.btnClearMissionParameters.Click += new System.EventHandler(this.OnClearMissionParameters);
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnClearMissionParameters);
            this.ButtonPanel.Location = new System.Drawing.Point(1, 59);
            this.ButtonPanel.Size = new System.Drawing.Size(362, 61);
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btnClearMissionParameters, 0);
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.Location = new System.Drawing.Point(264, 5);
            this.Cancel.Click += new System.EventHandler(this.OnCmdCancel);
            // 
            // Ok
            // 
            this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Ok.Location = new System.Drawing.Point(182, 5);
            this.Ok.Click += new System.EventHandler(this.OnCmdOk);
            // 
            // panelUI
            // 
            this.panelUI.AutoSize = true;
            this.panelUI.Controls.Add(this.tableLayoutPanel2);
            this.panelUI.Dock = System.Windows.Forms.DockStyle.Fill;           
            this.panelUI.Location = new System.Drawing.Point(1, 1);
            this.panelUI.Name = "panelUI";
            this.panelUI.Size = new System.Drawing.Size(362, 310);
            this.panelUI.TabIndex = 0;
            // 
            // tpgObnofen
            // 
            this.tpgObnofen.Controls.Add(this.pnlObnofen);
            this.tpgObnofen.Location = new System.Drawing.Point(4, 29);
            this.tpgObnofen.Name = "tpgObnofen";
            this.tpgObnofen.Padding = new System.Windows.Forms.Padding(5);
            this.tpgObnofen.Size = new System.Drawing.Size(345, 211);
            this.tpgObnofen.TabIndex = 2;
            this.tpgObnofen.Text = "Obnofen RMS";
            this.tpgObnofen.UseVisualStyleBackColor = true;
            // 
            // pnlObnofen
            // 
            this.pnlObnofen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObnofen.Location = new System.Drawing.Point(5, 5);
            this.pnlObnofen.Name = "pnlObnofen";
            this.pnlObnofen.Size = new System.Drawing.Size(335, 201);
            this.pnlObnofen.TabIndex = 1;
            // 
            // MissionTrajectoryColorizationCmdUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelUI);
            this.Name = "MissionTrajectoryColorizationCmdUI";
            this.Size = new System.Drawing.Size(362, 366);
            this.Controls.SetChildIndex(this.ButtonPanel, 1);
            this.Controls.SetChildIndex(this.panelUI, 0);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tabCtrlHightlightTypes.ResumeLayout(false);
            this.tpgMissionTime.ResumeLayout(false);
            this.tpgMissionTime.PerformLayout();
            this.tblPnlMissonDateColorPicker.ResumeLayout(false);
            this.tblPnlMissonDateColorPicker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cPickRealTimeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cPickProcessedColor)).EndInit();
            this.tpgObnofen.ResumeLayout(false);
            this.ButtonPanel.ResumeLayout(false);
            this.panelUI.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblApplicationColoring;
        private System.Windows.Forms.TabControl tabCtrlHightlightTypes;
        private System.Windows.Forms.TabPage tpgMissionTime;
        private System.Windows.Forms.FlowLayoutPanel pnlObnofen;
        private System.Windows.Forms.TableLayoutPanel tblPnlMissonDateColorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cPickRealTimeColor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblProcessedColorPicker;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cPickProcessedColor;
        private System.Windows.Forms.ComboBox cbxColorization;
        private System.Windows.Forms.Button btnClearMissionParameters;
        private System.Windows.Forms.Panel panelUI;
        private System.Windows.Forms.TabPage tpgObnofen;
    }
}
