using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.UI;
using Brimeto.Sdk;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.UI.Controls;
using Brimeto.Sdk.Interfaces.UI;


namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
   /// <summary>
   ///  Class for the UI of the Region of Interest command.
   /// </summary>
   public partial class RegionOfInterestCmdUI
   {
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.wt = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegionOfInterestCmdUI));
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup regionGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         this.wg = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
         this.wh = new BrimetoColor();
         this.wf = new StatusProvider(this.wt);
         this.wi = new System.Windows.Forms.Label();
         this.wx = new System.Windows.Forms.Label();
         this.xa = new NumericEdit();
         this.wy = new System.Windows.Forms.Label();
         this.xb = new NumericEdit();
         this.wz = new System.Windows.Forms.Label();
         this.ww = new CoordinateEdit();
         this.wu = new System.Windows.Forms.Label();
         this.ws = new System.Windows.Forms.Label();
         this.wv = new System.Windows.Forms.TextBox();
         this.wo = new DistanceEdit();
         this.wl = new System.Windows.Forms.Label();
         this.wn = new DistanceEdit();
         this.wp = new System.Windows.Forms.Label();
         this.wq = new DistanceEdit();
         this.wr = new System.Windows.Forms.Label();
         this.wm = new DistanceEdit();
         this.wk = new System.Windows.Forms.Button();
         this.wj = new System.Windows.Forms.Button();
         this.we = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
         this.ButtonPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.we)).BeginInit();
         this.SuspendLayout();
         // 
         // ButtonPanel
         // 
         resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
         // 
         // Ok
         // 
         resources.ApplyResources(this.Ok, "Ok");
         this.Ok.Click += new System.EventHandler(this.OkButton_Clicked);
         // 
         // Cancel
         // 
         resources.ApplyResources(this.Cancel, "Cancel");
         this.Cancel.Click += new System.EventHandler(this.Cancel_Clicked);
         // 
         // container
         // 
         this.wg.Controls.Add(this.wh);
         this.wg.Controls.Add(this.wj);
         this.wg.Controls.Add(this.wk);
         this.wg.Controls.Add(this.wi);
         this.wg.Controls.Add(this.wx);
         this.wg.Controls.Add(this.xa);
         this.wg.Controls.Add(this.wy);
         this.wg.Controls.Add(this.xb);
         this.wg.Controls.Add(this.wz);
         this.wg.Controls.Add(this.ww);
         this.wg.Controls.Add(this.wu);
         this.wg.Controls.Add(this.ws);
         this.wg.Controls.Add(this.wv);
         this.wg.Controls.Add(this.wo);
         this.wg.Controls.Add(this.wl);
         this.wg.Controls.Add(this.wn);
         this.wg.Controls.Add(this.wp);
         this.wg.Controls.Add(this.wq);
         this.wg.Controls.Add(this.wr);
         this.wg.Controls.Add(this.wm);
         resources.ApplyResources(this.wg, "container");
         this.wg.Name = "container";
         // 
         // myFill
         // 
         resources.ApplyResources(this.wh, "myFill");
         this.wh.BackColor = System.Drawing.Color.Transparent;
         this.wh.IncludeNotApplicableColor = false;
         this.wh.Name = "myFill";
         this.wh.StatusProvider = this.wf;
         this.wh.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnUserModifiedValue);
         // 
         // statusProvider
         // 
         this.wf.ContainerControl = this;
         // 
         // label7
         // 
         resources.ApplyResources(this.wi, "label7");
         this.wi.BackColor = System.Drawing.Color.Transparent;
         this.wi.Name = "label7";
         // 
         // label6
         // 
         resources.ApplyResources(this.wx, "label6");
         this.wx.BackColor = System.Drawing.Color.Transparent;
         this.wx.Name = "label6";
         // 
         // m_rotationAngle
         // 
         resources.ApplyResources(this.xa, "m_rotationAngle");
         this.xa.Name = "m_rotationAngle";
         this.xa.NumberOfDecimals = 5;
         this.xa.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.rotationAngle_ValueChanged);
         this.xa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rotationAngle_KeyUp);
         // 
         // label8
         // 
         resources.ApplyResources(this.wy, "label8");
         this.wy.BackColor = System.Drawing.Color.Transparent;
         this.wy.Name = "label8";
         // 
         // m_radius
         // 
         resources.ApplyResources(this.xb, "m_radius");
         this.xb.Name = "m_radius";
         this.xb.NumberOfDecimals = 5;
         this.xb.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.m_radius_ValueChanged);
         this.xb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_radius_KeyUp);
         // 
         // label9
         // 
         resources.ApplyResources(this.wz, "label9");
         this.wz.BackColor = System.Drawing.Color.Transparent;
         this.wz.Name = "label9";
         // 
         // m_cord
         // 
         this.ww.AllowedPickerTypes = null;
         resources.ApplyResources(this.ww, "m_cord");
         this.ww.AngleCursorStyle = AngleStyle.NorthAxisClockwise;
         this.ww.AutoTabInGrid = false;
         this.ww.BackColor = System.Drawing.Color.White;
         this.ww.ClientAreaText = "";
         this.ww.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[2];
         this.ww.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
         this.ww.DisplayPointID = true;
         this.ww.FormatProperty.SingleRevolutionMode = 0;
         this.ww.KeyboardOnlyInput = true;
         this.ww.Name = "m_cord";
         this.ww.RubberBoxCursorAngle = 0D;
         this.ww.ShowElevationIf3D = false;
         this.ww.StatusProvider = this.wf;
         this.ww.TabsNeeded = 2;
         this.ww.UseVisualSnaps = false;
         this.ww.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnUserModifiedValue);
         // 
         // label5
         // 
         resources.ApplyResources(this.wu, "label5");
         this.wu.BackColor = System.Drawing.Color.Transparent;
         this.wu.Name = "label5";
         // 
         // label4
         // 
         resources.ApplyResources(this.ws, "label4");
         this.ws.BackColor = System.Drawing.Color.Transparent;
         this.ws.Name = "label4";
         // 
         // m_pointName
         // 
         resources.ApplyResources(this.wv, "m_pointName");
         this.wv.Name = "m_pointName";
         this.wv.ReadOnly = true;
         // 
         // m_bottom
         // 
         resources.ApplyResources(this.wo, "m_bottom");
         this.wo.AutoTab = false;
         this.wo.AutoTabInGrid = false;
         this.wo.BackColor = System.Drawing.Color.Transparent;
         this.wo.CursorStyle = Brimeto.Sdk.UI.CursorStyle.NoCursor;
         this.wo.Name = "m_bottom";
         this.wo.ShowCircleCursor = true;
         this.wo.StatusProvider = this.wf;
         this.wo.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.m_bottom_ValueChanged);
         // 
         // label3
         // 
         resources.ApplyResources(this.wl, "label3");
         this.wl.BackColor = System.Drawing.Color.Transparent;
         this.wl.Name = "label3";
         // 
         // m_top
         // 
         resources.ApplyResources(this.wn, "m_top");
         this.wn.AutoTab = false;
         this.wn.AutoTabInGrid = false;
         this.wn.BackColor = System.Drawing.Color.Transparent;
         this.wn.CursorStyle = Brimeto.Sdk.UI.CursorStyle.NoCursor;
         this.wn.Name = "m_top";
         this.wn.ShowCircleCursor = true;
         this.wn.StatusProvider = this.wf;
         this.wn.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.m_top_ValueChanged);
         // 
         // label2
         // 
         resources.ApplyResources(this.wp, "label2");
         this.wp.BackColor = System.Drawing.Color.Transparent;
         this.wp.Name = "label2";
         // 
         // m_right
         // 
         resources.ApplyResources(this.wq, "m_right");
         this.wq.AutoTab = false;
         this.wq.AutoTabInGrid = false;
         this.wq.BackColor = System.Drawing.Color.Transparent;
         this.wq.CursorStyle = Brimeto.Sdk.UI.CursorStyle.NoCursor;
         this.wq.Name = "m_right";
         this.wq.ShowCircleCursor = true;
         this.wq.StatusProvider = this.wf;
         this.wq.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.m_right_ValueChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.wr, "label1");
         this.wr.BackColor = System.Drawing.Color.Transparent;
         this.wr.Name = "label1";
         // 
         // m_left
         // 
         resources.ApplyResources(this.wm, "m_left");
         this.wm.AutoTab = false;
         this.wm.AutoTabInGrid = false;
         this.wm.BackColor = System.Drawing.Color.Transparent;
         this.wm.CursorStyle = Brimeto.Sdk.UI.CursorStyle.NoCursor;
         this.wm.Name = "m_left";
         this.wm.ShowCircleCursor = true;
         this.wm.StatusProvider = this.wf;
         this.wm.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.m_left_ValueChanged);
         // 
         // m_bttnRectangle
         // 
         resources.ApplyResources(this.wk, "m_bttnRectangle");
         this.wk.Name = "m_bttnRectangle";
         this.wk.UseVisualStyleBackColor = true;
         this.wk.Click += new System.EventHandler(this.Button_DefineRectangle);
         // 
         // m_bttnPolygon
         // 
         resources.ApplyResources(this.wj, "m_bttnPolygon");
         this.wj.BackColor = System.Drawing.Color.Transparent;
         this.wj.Name = "m_bttnPolygon";
         this.wj.UseVisualStyleBackColor = true;
         this.wj.Click += new System.EventHandler(this.Button_DefinePolygon);
         // 
         // ultraExplorerBar
         // 
         this.we.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
         this.we.Controls.Add(this.wg);
         resources.ApplyResources(this.we, "ultraExplorerBar");
         this.we.Margins.Bottom = 4;
         this.we.Margins.Left = 4;
         this.we.Margins.Right = 4;
         this.we.Margins.Top = 4;
         this.we.Name = "ultraExplorerBar";
         this.we.SettingsKey = "RegionOfInterestCmdUI";
         this.we.ShowDefaultContextMenu = true;
         this.we.TabStop = true;
         this.we.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar_GroupCollapsing);
         appearance7.Cursor = System.Windows.Forms.Cursors.Default;
         this.we.Appearance = appearance7;
         this.we.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
         this.we.AnimationEnabled = false;
         this.we.GroupSettings.ItemAreaInnerMargins.Left = 5;
         this.we.GroupSettings.ItemAreaInnerMargins.Top = 5;
         this.we.GroupSettings.ItemAreaInnerMargins.Right = 5;
         this.we.GroupSettings.ItemAreaInnerMargins.Bottom = 5;
         this.we.GroupSettings.ItemAreaOuterMargins.Left = 1;
         this.we.GroupSettings.ItemAreaOuterMargins.Top = 1;
         this.we.GroupSettings.ItemAreaOuterMargins.Right = 1;
         this.we.GroupSettings.ItemAreaOuterMargins.Bottom = 1;
         this.we.GroupSpacing = 4;
         resources.ApplyResources(regionGroup, "Region");
         regionGroup.Container = this.wg;
         regionGroup.Key = "HitTestRegion";
         regionGroup.Settings.ContainerHeight = 93;
         regionGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
         regionGroup.Settings.ItemAreaInnerMargins.Bottom = 5;
         regionGroup.Settings.ItemAreaInnerMargins.Left = 5;
         regionGroup.Settings.ItemAreaInnerMargins.Right = 5;
         regionGroup.Settings.ItemAreaInnerMargins.Top = 5;
         regionGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
         regionGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
         this.we.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            regionGroup});
         appearance8.Cursor = System.Windows.Forms.Cursors.Arrow;
         this.we.GroupSettings.AppearancesSmall.ActiveHeaderAppearance = appearance8;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AcceptButton = this.Ok;
         this.CancelButton = this.Cancel;
         this.Controls.Add(this.we);
         this.Name = "RegionOfInterestCmdUI";
         this.Controls.SetChildIndex(this.we, 1);
         this.Controls.SetChildIndex(this.ButtonPanel, 1);
         this.ButtonPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.we)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
