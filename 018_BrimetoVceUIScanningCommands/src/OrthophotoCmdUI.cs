using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.DiskIO;
using Brimeto.Sde;
using Brimeto.Sdk;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.ProjectionPlanes;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Scanning.Orthophoto;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.BaseCommands.ProjectionPlanes;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using EntityEventArgs = Brimeto.Vce.Core.EntityEventArgs;
using Project = Brimeto.Vce.Core.Components.Project;
using Rectangle = Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle;

namespace Brimeto.Vce.UI.ScanningCommands
{
  public class OrthophotoCmdUI : ScanningCommandUI
  {
    #region Properties

    public static Project Project
    {
      get
      {
        var office = BrimetoOffice.TheOffice;
        if (office == null) return null;

        var uiProj = office.CurrentProject;
        if (uiProj == null) return null;

        return uiProj.VceCoreProject;
      }
    }

    public OrthophotoType SelectedOrthophotoType => (OrthophotoType)ComboBoxOrthophotoType.SelectedIndex;

    private readonly Dictionary<OrthophotoType, string> _orthophotoTypeItems = new Dictionary<OrthophotoType, string>();
    #endregion


    public OrthophotoCmdUI(OrthophotoCmd cmd) : base(cmd)
    {
      InitializeComponent();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      if (DesignMode) return;

      // UI Read
      projectionPlaneDefinition.distanceEditResolution.SetDistance(OptionsManager.GetDouble(RegKeys.KeyOrthophoto + "resolution", 0.01), Project);
      projectionPlaneDefinition.textBoxImageName.Text = StrongTypedStringTable.OrthophotoName;

      _orthophotoTypeItems[OrthophotoType.Depth] = StrongTypedStringTable.OrthophotoType_Depth;
      _orthophotoTypeItems[OrthophotoType.IntensityCoding] = StrongTypedStringTable.OrthophotoType_IntensityCoding;
      _orthophotoTypeItems[OrthophotoType.TrueColor] = StrongTypedStringTable.OrthophotoType_TrueColor;
      _orthophotoTypeItems[OrthophotoType.FalseIntensityCoding] = StrongTypedStringTable.OrthophotoType_FalseIntensityCoding;

      ModelEvents.EntityAdded += EntityAdded;
      ModelEvents.EntityDeleted += EntityDeleted;
      ModelEvents.EntityEdited += EntityEdited;

      // make sure the method references the current object in capacity as the host command
      projectionPlaneDefinition.HostCommand = this;

      ComboBoxOrthophotoType.BeginUpdate();

      foreach (var binding in _orthophotoTypeItems)
        ComboBoxOrthophotoType.Items.Add(binding.Value);

      // get the list format string index from registry and if it is none initialized use monochrome photo as returning item
      var selIndex = OptionsManager.GetInt(RegKeys.KeyOrthophoto + "ComboBoxImageType", (int)OrthophotoType.Depth);
      if (selIndex >= _orthophotoTypeItems.Count) selIndex = (int)OrthophotoType.Depth;

      ComboBoxOrthophotoType.SelectedIndex = selIndex;

      ComboBoxOrthophotoType.EndUpdate();

      projectionPlaneDefinition.SelectedPlaneChanged += SelectedProjectionPlaneChanged;
      projectionPlaneDefinition.SelectionRectangleChanged += selectionPlaneCursor_SelectionRectangleChanged;

      SelectedProjectionPlaneChanged(this, Tuple.Create(projectionPlaneDefinition.ProjectionPlane, InputMethod.Gui));
    }

    protected override void Dispose(bool disposing)
    {
      projectionPlaneDefinition.SelectedPlaneChanged -= SelectedProjectionPlaneChanged;
      projectionPlaneDefinition.SelectionRectangleChanged -= selectionPlaneCursor_SelectionRectangleChanged;
      ModelEvents.EntityAdded -= EntityAdded;
      ModelEvents.EntityDeleted -= EntityDeleted;
      ModelEvents.EntityEdited -= EntityEdited;

      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void comboBoxAvailableProjectionPlanes_SelectedIndexChanged(object sender, EventArgs e)
    {
      ValidateProperties();
    }

    private void SelectedProjectionPlaneChanged(object sender, Tuple<ProjectionPlane, InputMethod> e)
    {
      if (ProjectionPlaneManagerCommand.IsProjectionPlaneManagerOpened) return;

      var projectionPlane = e.Item1;
      if (projectionPlane == null) return;

      var planeCroundingExtenctRect = Rectangle.Undefined;
      if (!projectionPlaneDefinition.TransientGraphics)
      {
        var plane3D = projectionPlane.PlaneWithLocalOffset;
        
        LookAlongPlaneNormal(plane3D);

        var planeRect = PlaneProjectionDefinition.GetPlaneRectangleFromWorldLimits(plane3D);
        var result = PlaneBoxCursor.GetRectangleOnPlane(plane3D, planeRect.UpperLeft, planeRect.LowerRight);
        planeCroundingExtenctRect = result == null ? Rectangle.Undefined : result.Item1;       
      }

      var oldTransientGraphics = projectionPlaneDefinition.TransientGraphics;
      projectionPlaneDefinition.TransientGraphics = true;
      projectionPlaneDefinition.PlaneRectangle = planeCroundingExtenctRect;
      projectionPlaneDefinition.TransientRefresh();
      projectionPlaneDefinition.SetSelectionRectangle(planeCroundingExtenctRect);
      projectionPlaneDefinition.TransientGraphics = oldTransientGraphics;
    }

    private void selectionPlaneCursor_SelectionRectangleChanged(object sender, Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle e)
    {
      DrawPlaneBox();
    }

    private void DrawPlaneBox()
    {
      projectionPlaneDefinition.TransientRefresh();
    }

    private void EntityAdded(object sender, EntityEventArgs e)
    {
      if (e.EntitySerialNumber == projectionPlaneDefinition.ProjectionPlane?.SerialNumber) DrawPlaneBox();
    }

    private void EntityDeleted(object sender, EntityEventArgs e)
    {
      if (e.EntitySerialNumber == projectionPlaneDefinition.ProjectionPlane?.SerialNumber) DrawPlaneBox();
    }

    private void EntityEdited(object sender, EntityEventArgs e)
    {
      if (e.EntitySerialNumber == projectionPlaneDefinition.ProjectionPlane?.SerialNumber) DrawPlaneBox();
    }

    #region pushbutton events

    // Ok, Create and import the image
    private void PushButtonImageCreate_Click(object sender, EventArgs e)
    {
      OnExecute();
    }

    // Cancel dialog
    private void PushButtonCancel_Click(object sender, EventArgs e)
    {
      CloseCommand();
    }


    #endregion pushbutton events


    #region functions

    private void OnExecute()
    {
      if (!ValidateProperties()) return;

      if (Command != null)
      {
        OptionsManager.SetValue(RegKeys.KeyOrthophoto + "ComboBoxImageType", (int)SelectedOrthophotoType);
      }

      OptionsManager.SetValue(RegKeys.KeyOrthophoto + "resolution", projectionPlaneDefinition.Resolution);

      Cloud inputCloud = null;

      var graphicsContext = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;

      HoopsViewCache viewCache = null;

      if (graphicsContext?.IsPlanView() == true && graphicsContext.View is HoopsPlanView planView)
      {
        viewCache = planView.ViewCache;
      }
      else if (graphicsContext?.View != null)
      {
        viewCache = (graphicsContext.View as Hoops3dView)?.ViewCache;
      }

      if (viewCache != null)
        inputCloud = viewCache.CreateVisibleCloud();

      OrthophotoCmd.CreateAndImportOrthophoto(ref inputCloud, projectionPlaneDefinition.Resolution, SelectedOrthophotoType, 
        projectionPlaneDefinition.Normal, projectionPlaneDefinition.XAxis, projectionPlaneDefinition.OriginFitResolution, 
        projectionPlaneDefinition.SelectionFitResolutionWidth, projectionPlaneDefinition.SelectionFitResolutionHeight, 
        projectionPlaneDefinition.ImageName);

      inputCloud?.Dispose();
    }

    private bool IsImageNameValid => true;
    private bool ValidateProperties()
    {
      if (Enum.GetValues(typeof(OrthophotoType)).Cast<OrthophotoType>().All(_ => (int)_ != ComboBoxOrthophotoType.SelectedIndex))
      {
        errorProvider1.SetError(ComboBoxOrthophotoType, StrongTypedStringTable.OrthophotoCmdUI_ValidateInputOrthophotoType_Invalid_OrthophotoType);
        SetFocus(ComboBoxOrthophotoType);

        return false;
      }
      errorProvider1.SetError(ComboBoxOrthophotoType, string.Empty);

      return true;
    }


    /// <summary>
    /// Bends the view towards the plane.
    /// </summary>
    private void LookAlongPlaneNormal(Plane3D offsetPlane)
    {
      // Nothing to do if no 3D view is active.
      if (!(BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView is IThreeDView activeView)) return;

      // bend the view away to the plane
      var direction = -offsetPlane.normal; //points in the direction of the view

      BaseCommands.View3DSetViewAngleCmd.SetView(direction, false, new[] { activeView });
    }

    #endregion

    #region Designer

    private IContainer components;
    private StatusProvider errorProvider1;
    private UltraExplorerBar ultraExplorerBar1;
    private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
    private TableLayoutPanel tableLayoutPanel1;
    private UltraLabel labelOrthophotoType;
    private ComboBox ComboBoxOrthophotoType;
    private PlaneProjectionDefinition projectionPlaneDefinition;

    private void InitializeComponent()
    {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(OrthophotoCmdUI));
      var ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
      ultraExplorerBarContainerControl1 = new UltraExplorerBarContainerControl();
      tableLayoutPanel1 = new TableLayoutPanel();
      labelOrthophotoType = new UltraLabel();
      ComboBoxOrthophotoType = new ComboBox();
      projectionPlaneDefinition = new PlaneProjectionDefinition();
      errorProvider1 = new StatusProvider(components);
      ultraExplorerBar1 = new UltraExplorerBar();
      ButtonPanel.SuspendLayout();
      ultraExplorerBarContainerControl1.SuspendLayout();
      tableLayoutPanel1.SuspendLayout();
      ((ISupportInitialize)ultraExplorerBar1).BeginInit();
      ultraExplorerBar1.SuspendLayout();
      SuspendLayout();
      // 
      // ButtonPanel
      // 
      resources.ApplyResources(ButtonPanel, "ButtonPanel");
      // 
      // Cancel
      // 
      resources.ApplyResources(Cancel, "Cancel");
      Cancel.Click += PushButtonCancel_Click;
      // 
      // Ok
      // 
      resources.ApplyResources(Ok, "Ok");
      Ok.Click += PushButtonImageCreate_Click;
      // 
      // ultraExplorerBarContainerControl1
      // 
      resources.ApplyResources(ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
      ultraExplorerBarContainerControl1.Controls.Add(tableLayoutPanel1);
      ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
      tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      tableLayoutPanel1.Controls.Add(projectionPlaneDefinition, 0, 0);
      tableLayoutPanel1.Controls.Add(labelOrthophotoType, 0, 2);
      tableLayoutPanel1.Controls.Add(ComboBoxOrthophotoType, 0, 3);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // labelOrthophotoType
      // 
      resources.ApplyResources(labelOrthophotoType, "labelOrthophotoType");
      labelOrthophotoType.Name = "labelOrthophotoType";
      // 
      // ComboBoxOrthophotoType
      // 
      resources.ApplyResources(ComboBoxOrthophotoType, "ComboBoxOrthophotoType");
      ComboBoxOrthophotoType.DropDownStyle = ComboBoxStyle.DropDownList;
      ComboBoxOrthophotoType.FormattingEnabled = true;
      ComboBoxOrthophotoType.Name = "ComboBoxOrthophotoType";
      ComboBoxOrthophotoType.SelectedIndexChanged += comboBoxAvailableProjectionPlanes_SelectedIndexChanged;
      // 
      // projectionPlaneDefinition
      // 
      resources.ApplyResources(projectionPlaneDefinition, "projectionPlaneDefinition");
      projectionPlaneDefinition.HostCommand = null;
      projectionPlaneDefinition.Name = "projectionPlaneDefinition";
      // 
      // errorProvider1
      // 
      errorProvider1.ContainerControl = this;
      // 
      // ultraExplorerBar1
      // 
      resources.ApplyResources(ultraExplorerBar1, "ultraExplorerBar1");
      ultraExplorerBar1.AnimationEnabled = false;
      ultraExplorerBar1.BorderStyle = UIElementBorderStyle.None;
      ultraExplorerBar1.Controls.Add(ultraExplorerBarContainerControl1);
      ultraExplorerBarGroup1.Container = ultraExplorerBarContainerControl1;
      ultraExplorerBarGroup1.Settings.ContainerHeight = 400;
      resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
      ultraExplorerBarGroup1.ForceApplyResources = "";
      ultraExplorerBar1.Groups.AddRange(new[] { ultraExplorerBarGroup1 });
      ultraExplorerBar1.GroupSettings.HeaderVisible = DefaultableBoolean.False;
      ultraExplorerBar1.GroupSettings.Style = GroupStyle.ControlContainer;
      ultraExplorerBar1.GroupSpacing = 0;
      ultraExplorerBar1.Margins.Bottom = 0;
      ultraExplorerBar1.Margins.Left = 0;
      ultraExplorerBar1.Margins.Right = 0;
      ultraExplorerBar1.Margins.Top = 0;
      ultraExplorerBar1.Name = "ultraExplorerBar1";
      ultraExplorerBar1.ShowDefaultContextMenu = false;
      ultraExplorerBar1.TabStop = false;
      // 
      // OrthophotoCmdUI
      // 
      AcceptButton = Ok;
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(ultraExplorerBar1);
      Name = "OrthophotoCmdUI";
      Controls.SetChildIndex(ultraExplorerBar1, 0);
      Controls.SetChildIndex(ButtonPanel, 0);
      ((ISupportInitialize)ultraExplorerBar1).EndInit();
      ultraExplorerBar1.ResumeLayout(false);
      ButtonPanel.ResumeLayout(false);
      ultraExplorerBarContainerControl1.ResumeLayout(false);
      tableLayoutPanel1.ResumeLayout(false);
      ResumeLayout(false);
    }

    #endregion

  }
}
