namespace Brimeto.Vce.UI.ScanningCommands
{
using static Brimeto.DiskIO.OptionsManager;

using Brimeto.Vce.Core;

using Brimeto.Vce.Interfaces.SnapIn;

using Brimeto.Vce.UI.Controls;

using Brimeto.Vce.Interfaces.Client;

using Brimeto.Vce.Data.GeoRefImage;

using Brimeto.Vce.Interfaces.PointCloud;

using Brimeto.Vce.Interfaces.PointCloudIntegration;

using System.Windows.Forms;

partial class PointCloudSamplingCmdUI
{
   private System.ComponentModel.IContainer components;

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

   private void InitializeComponent()
   {
      components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointCloudSamplingCmdUI));
      ultraExplorerBarMain = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
      ultraExplorerBarContainerMain = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
      MainLayoutTable = new System.Windows.Forms.TableLayoutPanel();
      LabelName = new Infragistics.Win.Misc.UltraLabel();
      filebox_Name = new System.Windows.Forms.TextBox();
      LabelMembers = new Infragistics.Win.Misc.UltraLabel();
      tboxMemberSelect = new Brimeto.Vce.UI.Controls.MemberSelection();
      lblSamplingType = new Infragistics.Win.Misc.UltraLabel();
      cmbSamplingType = new System.Windows.Forms.ComboBox();
      lblSamplingParameter = new Infragistics.Win.Misc.UltraLabel();
      tboxSpatialResolution = new Brimeto.Vce.UI.Controls.DistanceEdit();
      nedPointsNumber = new Brimeto.Vce.UI.Controls.NumericEdit();
      errorProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
      lblPoints = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(ultraExplorerBarMain)).BeginInit();
      ButtonPanel.SuspendLayout();
      ultraExplorerBarContainerMain.SuspendLayout();
      MainLayoutTable.SuspendLayout();
      ultraExplorerBarMain.SuspendLayout();
      SuspendLayout();
      ultraExplorerBarGroup.Container = ultraExplorerBarContainerMain;
      // 
      // ultraExplorerBarMain
      // 
      ultraExplorerBarMain.AnimationEnabled = true;
      ultraExplorerBarMain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      ultraExplorerBarMain.Controls.Add(ultraExplorerBarContainerMain);
      resources.ApplyResources(ultraExplorerBarMain, "ultraExplorerBarMain");
      ultraExplorerBarMain.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
      ultraExplorerBarMain.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
      ultraExplorerBarMain.GroupSpacing = 6;
      ultraExplorerBarMain.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup});
      ultraExplorerBarMain.Margins.Bottom = 6;
      ultraExplorerBarMain.Margins.Left = 6;
      ultraExplorerBarMain.Margins.Right = 6;
      ultraExplorerBarMain.Margins.Top = 6;
      ultraExplorerBarMain.Name = "ultraExplorerBarMain";
      ultraExplorerBarMain.ShowDefaultContextMenu = true;
      ultraExplorerBarMain.TabStop = true;
      AcceptButton = Ok;
      // 
      // ultraExplorerBarContainerMain
      // 
      ultraExplorerBarContainerMain.Controls.Add(MainLayoutTable);
      resources.ApplyResources(ultraExplorerBarContainerMain, "ultraExplorerBarContainerMain");
      ultraExplorerBarContainerMain.Name = "ultraExplorerBarContainerMain";
      ultraExplorerBarGroup.Settings.ContainerHeight = 62;
      resources.ApplyResources(ultraExplorerBarGroup, "ultraExplorerBarGroup");
      ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup)).ForceApplyResources = "";
      // 
      // MainLayoutTable
      // 
      MainLayoutTable.BackColor = System.Drawing.Color.Transparent;
      MainLayoutTable.Controls.Add(LabelName, 1, 1);
      MainLayoutTable.Controls.Add(filebox_Name, 1, 0);
      MainLayoutTable.Controls.Add(LabelMembers, 1, 2);
      MainLayoutTable.Controls.Add(tboxMemberSelect, 1, 5);
      MainLayoutTable.Controls.Add(tboxSpatialResolution, 1, 16);
      MainLayoutTable.Controls.Add(lblSamplingType, 1, 6);
      MainLayoutTable.Controls.Add(cmbSamplingType, 1, 7);
      MainLayoutTable.Controls.Add(lblSamplingParameter, 1, 11);
      MainLayoutTable.Controls.Add(nedPointsNumber, 1, 13);
      resources.ApplyResources(MainLayoutTable, "MainLayoutTable");
      MainLayoutTable.Name = "MainLayoutTable";
      MainLayoutTable.Controls.Add(lblPoints, 1, 36);
      // 
      // Cancel
      // 
      resources.ApplyResources(Cancel, "Cancel");
      Cancel.Click += Cancel_Click;
      // 
      // Ok
      // 
      resources.ApplyResources(Ok, "Ok");
      Ok.Click += ok_Clicked;
      // 
      // LabelName
      // 
      resources.ApplyResources(LabelName, "LabelName");
      LabelName.Name = "LabelName";
      // 
      // filebox_Name
      // 
      filebox_Name.Name = "filebox_Name";
      resources.ApplyResources(filebox_Name, "filebox_Name");
      // 
      // LabelMembers
      // 
      resources.ApplyResources(LabelMembers, "LabelMembers");
      LabelMembers.Name = "LabelMembers";
      // 
      // tboxMemberSelect
      // 
      resources.ApplyResources(tboxMemberSelect, "tboxMemberSelect");
      tboxMemberSelect.BackColor = System.Drawing.Color.Transparent;
      tboxMemberSelect.Name = "tboxMemberSelect";
      tboxMemberSelect.ValueChanged += tboxMemberSelect_ValueChanged;
      // 
      // filter_lbl
      // 
      resources.ApplyResources(lblSamplingType, "filter_lbl");
      lblSamplingType.Name = "filter_lbl";
      // 
      // filter_cmb
      // 
      cmbSamplingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cmbSamplingType.FormattingEnabled = false;
      resources.ApplyResources(cmbSamplingType, "filter_cmb");
      cmbSamplingType.Name = "filter_cmb";
      cmbSamplingType.SelectedIndexChanged += cmbSamplingType_SelectedIndexChanged;
      // 
      // filter_Value_lbl
      // 
      resources.ApplyResources(lblSamplingParameter, "filter_Value_lbl");
      lblSamplingParameter.Name = "filter_Value_lbl";
      // 
      // filter_Value_Resolution
      // 
      tboxSpatialResolution.ClientAreaText = "";
      resources.ApplyResources(tboxSpatialResolution, "filter_Value_Resolution");
      tboxSpatialResolution.AutoTabInGrid = true;
      tboxSpatialResolution.BackColor = System.Drawing.Color.Transparent;
      tboxSpatialResolution.CursorStyle = Brimeto.Sdk.UI.CursorStyle.File;
      tboxSpatialResolution.Name = "filter_Value_Resolution";
      tboxSpatialResolution.ShowCircleCursor = true;
      tboxSpatialResolution.StatusProvider = errorProvider;
      tboxSpatialResolution.TabsNeeded = 1;
      tboxSpatialResolution.UseVisualSnaps = false;
      tboxSpatialResolution.Leave += tbox_filter_Value_Resolution_Leave;
      // 
      // errorProvider
      // 
      errorProvider.ContainerControl = this;
      // 
      // filter_Value_Number
      // 
      resources.ApplyResources(nedPointsNumber, "filter_Value_Number");
      nedPointsNumber.Name = "filter_Value_Number";
      nedPointsNumber.StatusProvider = errorProvider;
      nedPointsNumber.Tag = "";
      nedPointsNumber.Leave += tbox_filter_Value_Number_Leave;
      // 
      // pointsNumberLabel
      // 
      resources.ApplyResources(lblPoints, "pointsNumberLabel");
      lblPoints.Name = "pointsNumberLabel";
      // 
      // PointCloudSamplingCmdUI
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      Controls.Add(ultraExplorerBarMain);
      Name = "PointCloudSamplingCmdUI";
      Controls.SetChildIndex(ButtonPanel, 0);
      Controls.SetChildIndex(ultraExplorerBarMain, 0);
      ButtonPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(ultraExplorerBarMain)).EndInit();
      ultraExplorerBarMain.ResumeLayout(false);
      ultraExplorerBarContainerMain.ResumeLayout(false);
      MainLayoutTable.ResumeLayout(false);
      MainLayoutTable.PerformLayout();
      ResumeLayout(false);
   }

   private Brimeto.Vce.UI.Controls.StatusProvider errorProvider;
   private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarMain;
   private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerMain;
   private System.Windows.Forms.TableLayoutPanel MainLayoutTable;
   private Infragistics.Win.Misc.UltraLabel LabelName;
   private System.Windows.Forms.TextBox filebox_Name;
   private Infragistics.Win.Misc.UltraLabel LabelMembers;
   private Brimeto.Vce.UI.Controls.MemberSelection tboxMemberSelect;
   private Infragistics.Win.Misc.UltraLabel lblSamplingType;
   private System.Windows.Forms.ComboBox cmbSamplingType;
   private Infragistics.Win.Misc.UltraLabel lblSamplingParameter;
   private Brimeto.Vce.UI.Controls.DistanceEdit tboxSpatialResolution;
   private Brimeto.Vce.UI.Controls.NumericEdit nedPointsNumber;
   private Infragistics.Win.Misc.UltraLabel lblPoints;
}
}
