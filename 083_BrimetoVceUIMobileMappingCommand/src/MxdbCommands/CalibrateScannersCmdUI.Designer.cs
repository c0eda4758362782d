using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabbedMdi;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	public partial class CalibrateScannersCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
	{

		#region ' Designer '

		private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{


			#region ' Designer Generated Code '

			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrateScannersCmdUI));
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.label2 = new Infragistics.Win.Misc.UltraLabel();
			this.label3 = new Infragistics.Win.Misc.UltraLabel();
			this.btnViewTrajectory = new System.Windows.Forms.Button();
			this.ultraTabbedMdiManager = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
			this.ultraTabStripControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbboxPairing = new System.Windows.Forms.CheckBox();
			this.cmbboxScannerId = new System.Windows.Forms.ComboBox();
			this.ListViewResult = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.RmsStatTextBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.ResultTxtInfo = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.Roll2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Pitch2 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.Yaw2 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.Roll = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.Pitch = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.Yaw = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.splitContainer2 = new System.Windows.Forms.Panel();
			this.ButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControl1)).BeginInit();
			this.ultraTabStripControl1.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnViewTrajectory);
			resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
			this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
			this.ButtonPanel.Controls.SetChildIndex(this.btnViewTrajectory, 0);
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Click += new System.EventHandler(this.CancelClicked);
			// 
			// Ok
			// 
			resources.ApplyResources(this.Ok, "Ok");
			this.Ok.TabStop = false;
			this.Ok.Click += new System.EventHandler(this.OkClicked);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			resources.ApplyResources(appearance5, "appearance5");
			this.label1.Appearance = appearance5;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			resources.ApplyResources(appearance3, "appearance3");
			this.label2.Appearance = appearance3;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			resources.ApplyResources(appearance1, "appearance1");
			this.label3.Appearance = appearance1;
			this.label3.Name = "label3";
			// 
			// btnViewTrajectory
			// 
			resources.ApplyResources(this.btnViewTrajectory, "btnViewTrajectory");
			this.btnViewTrajectory.Name = "btnViewTrajectory";
			this.btnViewTrajectory.UseVisualStyleBackColor = true;
			this.btnViewTrajectory.Click += new System.EventHandler(this.View3dButtonClicked);
			// 
			// ultraTabStripControl1
			// 
			appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.ControlLight;
			this.ultraTabStripControl1.Appearance = appearance4;
			this.ultraTabStripControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			resources.ApplyResources(this.ultraTabStripControl1, "ultraTabStripControl1");
			this.ultraTabStripControl1.Name = "ultraTabStripControl1";
			this.ultraTabStripControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox2,
            this.groupBox3,
            this.groupBox4,
            this.groupBox5});
			this.ultraTabStripControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab1.ForceApplyResources = "";
			resources.ApplyResources(ultraTab3, "ultraTab3");
			ultraTab3.ForceApplyResources = "";
			this.ultraTabStripControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab3});
			this.ultraTabStripControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.UltraTabControl1SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Controls.Add(this.groupBox2);
			this.ultraTabSharedControlsPage1.Controls.Add(this.groupBox3);
			this.ultraTabSharedControlsPage1.Controls.Add(this.groupBox4);
			this.ultraTabSharedControlsPage1.Controls.Add(this.groupBox5);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.cbboxPairing);
			this.groupBox2.Controls.Add(this.cmbboxScannerId);
			this.groupBox2.Controls.Add(this.ListViewResult);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// cbboxPairing
			// 
			resources.ApplyResources(this.cbboxPairing, "cbboxPairing");
			this.cbboxPairing.Name = "cbboxPairing";
			this.cbboxPairing.UseVisualStyleBackColor = true;
			this.cbboxPairing.CheckedChanged += new System.EventHandler(this.CbboxPairingCheckedChanged);
			// 
			// cmbboxScannerId
			// 
			resources.ApplyResources(this.cmbboxScannerId, "cmbboxScannerId");
			this.cmbboxScannerId.DisplayMember = "Content";
			this.cmbboxScannerId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbboxScannerId.FormattingEnabled = true;
			this.cmbboxScannerId.Name = "cmbboxScannerId";
			this.cmbboxScannerId.SelectedIndexChanged += new System.EventHandler(this.SelectedScannerComboSelectedIndexChanged);
			// 
			// ListViewResult
			// 
			resources.ApplyResources(this.ListViewResult, "ListViewResult");
			this.ListViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
			this.ListViewResult.Name = "ListViewResult";
			this.ListViewResult.UseCompatibleStateImageBehavior = false;
			this.ListViewResult.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.RmsStatTextBox);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.ResultTxtInfo);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// RmsStatTextBox
			// 
			resources.ApplyResources(this.RmsStatTextBox, "RmsStatTextBox");
			this.RmsStatTextBox.Name = "RmsStatTextBox";
			this.RmsStatTextBox.ReadOnly = true;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// ResultTxtInfo
			// 
			resources.ApplyResources(this.ResultTxtInfo, "ResultTxtInfo");
			this.ResultTxtInfo.Name = "ResultTxtInfo";
			this.ResultTxtInfo.ReadOnly = true;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.Roll2);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.Pitch2);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.Yaw2);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// Roll2
			// 
			resources.ApplyResources(this.Roll2, "Roll2");
			this.Roll2.Name = "Roll2";
			this.Roll2.ReadOnly = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// Pitch2
			// 
			resources.ApplyResources(this.Pitch2, "Pitch2");
			this.Pitch2.Name = "Pitch2";
			this.Pitch2.ReadOnly = true;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// Yaw2
			// 
			resources.ApplyResources(this.Yaw2, "Yaw2");
			this.Yaw2.Name = "Yaw2";
			this.Yaw2.ReadOnly = true;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// groupBox5
			// 
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Controls.Add(this.Roll);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.Pitch);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.Yaw);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// Roll
			// 
			resources.ApplyResources(this.Roll, "Roll");
			this.Roll.Name = "Roll";
			this.Roll.ReadOnly = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// Pitch
			// 
			resources.ApplyResources(this.Pitch, "Pitch");
			this.Pitch.Name = "Pitch";
			this.Pitch.ReadOnly = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// Yaw
			// 
			resources.ApplyResources(this.Yaw, "Yaw");
			this.Yaw.Name = "Yaw";
			this.Yaw.ReadOnly = true;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Controls.Add(this.ultraTabStripControl1);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// CalibrateScannersCmdUI
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.splitContainer2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "CalibrateScannersCmdUI";
			this.Load += new System.EventHandler(this.CalibrateScannersCmdUI_Load);
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.splitContainer2, 0);
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabStripControl1)).EndInit();
			this.ultraTabStripControl1.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#endregion ' Designer '
		private Infragistics.Win.Misc.UltraLabel label1;
		private Infragistics.Win.Misc.UltraLabel label2;
		private Infragistics.Win.Misc.UltraLabel label3;
		private System.Windows.Forms.Button btnViewTrajectory;
        private UltraTabbedMdiManager ultraTabbedMdiManager;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl ultraTabStripControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private GroupBox groupBox4;
        private TextBox Roll2;
        private Label label4;
        private TextBox Pitch2;
        private Label label6;
        private TextBox Yaw2;
        private Label label9;
        private GroupBox groupBox5;
        private TextBox Roll;
        private Label label5;
        private TextBox Pitch;
        private Label label7;
        private TextBox Yaw;
        private Label label8;
        private GroupBox groupBox3;
        private TextBox RmsStatTextBox;
        private Label label10;
        private TextBox ResultTxtInfo;
        private Label label11;
        private Panel splitContainer2;
        private GroupBox groupBox2;
        private CheckBox cbboxPairing;
        private ComboBox cmbboxScannerId;
        private ListView ListViewResult;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
	}
}
