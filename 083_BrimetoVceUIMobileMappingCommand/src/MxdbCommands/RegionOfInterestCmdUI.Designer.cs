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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegionOfInterestCmdUI));
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup regionGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         this.ExplorerBarContainerControlParameters = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
         this.BrimetoColorParameters = new BrimetoColor();
         this.StatusProviderParameters = new StatusProvider(this.components);
         this.wi = new System.Windows.Forms.Label();
         this.wx = new System.Windows.Forms.Label();
         this.xa = new NumericEdit();
         this.wy = new System.Windows.Forms.Label();
         this.xb = new NumericEdit();
         this.wz = new System.Windows.Forms.Label();
         this.CoordinateLocation = new CoordinateEdit();
         this.wu = new System.Windows.Forms.Label();
         this.ws = new System.Windows.Forms.Label();
         this.NameValue = new System.Windows.Forms.TextBox();
         this.wo = new DistanceEdit();
         this.wl = new System.Windows.Forms.Label();
         this.wn = new DistanceEdit();
         this.wp = new System.Windows.Forms.Label();
         this.wq = new DistanceEdit();
         this.wr = new System.Windows.Forms.Label();
         this.wm = new DistanceEdit();
         this.wk = new System.Windows.Forms.Button();
         this.wj = new System.Windows.Forms.Button();
         this.ExplorerBarParameters = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
         this.ButtonPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ExplorerBarParameters)).BeginInit();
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
         this.ExplorerBarContainerControlParameters.Controls.Add(this.BrimetoColorParameters);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wj);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wk);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wi);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wx);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.xa);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wy);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.xb);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wz);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.CoordinateLocation);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wu);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.ws);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.NameValue);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wo);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wl);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wn);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wp);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wq);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wr);
         this.ExplorerBarContainerControlParameters.Controls.Add(this.wm);
         resources.ApplyResources(this.ExplorerBarContainerControlParameters, "container");
         this.ExplorerBarContainerControlParameters.Name = "container";
         // 
         // myFill
         // 
         resources.ApplyResources(this.BrimetoColorParameters, "myFill");
         this.BrimetoColorParameters.BackColor = System.Drawing.Color.Transparent;
         this.BrimetoColorParameters.IncludeNotApplicableColor = false;
         this.BrimetoColorParameters.Name = "myFill";
         this.BrimetoColorParameters.StatusProvider = this.StatusProviderParameters;
         this.BrimetoColorParameters.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnUserModifiedValue);
         // 
         // statusProvider
         // 
         this.StatusProviderParameters.ContainerControl = this;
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
         this.CoordinateLocation.AllowedPickerTypes = null;
         resources.ApplyResources(this.CoordinateLocation, "m_cord");
         this.CoordinateLocation.AngleCursorStyle = AngleStyle.NorthAxisClockwise;
         this.CoordinateLocation.AutoTabInGrid = false;
         this.CoordinateLocation.BackColor = System.Drawing.Color.White;
         this.CoordinateLocation.ClientAreaText = "";
         this.CoordinateLocation.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[2];
         this.CoordinateLocation.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Point;
         this.CoordinateLocation.DisplayPointID = true;
         this.CoordinateLocation.FormatProperty.SingleRevolutionMode = 0;
         this.CoordinateLocation.KeyboardOnlyInput = true;
         this.CoordinateLocation.Name = "m_cord";
         this.CoordinateLocation.RubberBoxCursorAngle = 0D;
         this.CoordinateLocation.ShowElevationIf3D = false;
         this.CoordinateLocation.StatusProvider = this.StatusProviderParameters;
         this.CoordinateLocation.TabsNeeded = 2;
         this.CoordinateLocation.UseVisualSnaps = false;
         this.CoordinateLocation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnUserModifiedValue);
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
         resources.ApplyResources(this.NameValue, "m_pointName");
         this.NameValue.Name = "m_pointName";
         this.NameValue.ReadOnly = true;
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
         this.wo.StatusProvider = this.StatusProviderParameters;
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
         this.wn.StatusProvider = this.StatusProviderParameters;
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
         this.wq.StatusProvider = this.StatusProviderParameters;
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
         this.wm.StatusProvider = this.StatusProviderParameters;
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
         this.ExplorerBarParameters.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
         this.ExplorerBarParameters.Controls.Add(this.ExplorerBarContainerControlParameters);
         resources.ApplyResources(this.ExplorerBarParameters, "ultraExplorerBar");
         this.ExplorerBarParameters.Margins.Bottom = 4;
         this.ExplorerBarParameters.Margins.Left = 4;
         this.ExplorerBarParameters.Margins.Right = 4;
         this.ExplorerBarParameters.Margins.Top = 4;
         this.ExplorerBarParameters.Name = "ultraExplorerBar";
         this.ExplorerBarParameters.SettingsKey = "RegionOfInterestCmdUI";
         this.ExplorerBarParameters.ShowDefaultContextMenu = true;
         this.ExplorerBarParameters.TabStop = true;
         this.ExplorerBarParameters.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar_GroupCollapsing);
         appearance7.Cursor = System.Windows.Forms.Cursors.Default;
         this.ExplorerBarParameters.Appearance = appearance7;
         this.ExplorerBarParameters.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
         this.ExplorerBarParameters.AnimationEnabled = false;
         this.ExplorerBarParameters.GroupSettings.ItemAreaInnerMargins.Left = 5;
         this.ExplorerBarParameters.GroupSettings.ItemAreaInnerMargins.Top = 5;
         this.ExplorerBarParameters.GroupSettings.ItemAreaInnerMargins.Right = 5;
         this.ExplorerBarParameters.GroupSettings.ItemAreaInnerMargins.Bottom = 5;
         this.ExplorerBarParameters.GroupSettings.ItemAreaOuterMargins.Left = 1;
         this.ExplorerBarParameters.GroupSettings.ItemAreaOuterMargins.Top = 1;
         this.ExplorerBarParameters.GroupSettings.ItemAreaOuterMargins.Right = 1;
         this.ExplorerBarParameters.GroupSettings.ItemAreaOuterMargins.Bottom = 1;
         this.ExplorerBarParameters.GroupSpacing = 4;
         resources.ApplyResources(regionGroup, "Region");
         regionGroup.Container = this.ExplorerBarContainerControlParameters;
         regionGroup.Key = "HitTestRegion";
         regionGroup.Settings.ContainerHeight = 93;
         regionGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
         regionGroup.Settings.ItemAreaInnerMargins.Bottom = 5;
         regionGroup.Settings.ItemAreaInnerMargins.Left = 5;
         regionGroup.Settings.ItemAreaInnerMargins.Right = 5;
         regionGroup.Settings.ItemAreaInnerMargins.Top = 5;
         regionGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
         regionGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
         this.ExplorerBarParameters.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            regionGroup});
         appearance8.Cursor = System.Windows.Forms.Cursors.Arrow;
         this.ExplorerBarParameters.GroupSettings.AppearancesSmall.ActiveHeaderAppearance = appearance8;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AcceptButton = this.Ok;
         this.CancelButton = this.Cancel;
         this.Controls.Add(this.ExplorerBarParameters);
         this.Name = "RegionOfInterestCmdUI";
         this.Controls.SetChildIndex(this.ExplorerBarParameters, 1);
         this.Controls.SetChildIndex(this.ButtonPanel, 1);
         this.ButtonPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.ExplorerBarParameters)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
