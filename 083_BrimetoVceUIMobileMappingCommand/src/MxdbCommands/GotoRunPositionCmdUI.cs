using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Cameras;
using Brimeto.Vce.Data.MobileMapping.Scanners;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.GdiDrawer;
using Brimeto.Vce.UI.Controls.GdiDrawer.MobileMapping;
using Brimeto.Vce.UI.CursorItemProviders.MobileMapping;
using Brimeto.Vce.UI.Gestures;
using Brimeto.Vce.UI.Gestures.MobileMapping;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utilities.Adoplement;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
  /// <summary>
  /// Part of command for teleporting to the nearest XPosition in the selected Run or TrajectoryVersion
  /// </summary>
  public partial class GotoRunPositionCmdUI : CommandUI
  {
    // Density of points depends upon rate prefilter. In order to get the required density,
    // Closest XPosition is determined by using only points which are within spherical 
    // proximity of the picked point. That radius is established as below    
    public const uint MaxToleranceInPixels = 40;

    private class NearestPosInfo
    {
      /// <summary>
      /// Get or set the trajectory version that contains the closest point
      /// </summary>
      public TrajectoryVersion TrajectoryVersion { get; set; }

      /// <summary>
      /// Get or set the closest point on the related trajectory version
      /// </summary>
      public Point3D ClosestPoint { get; set; }

      /// <summary>
      /// Get or set the distance of this point from the picked point
      /// </summary>
      public double DistanceToClosestPoint { get; set; }
    }

    // Controls
    private Label label1;
    private Label label2;
    private TextBox txtX;
    private TextBox txtY;
    private TextBox txtZ;

    // Data member(s)
    private Point3D m_SelectedPoint;
    private MobileMappingContainer m_container;
    private Project m_VceProject;

    // Members that record if the current command (what the user is seeing on the screen) is this command.
    // Need to make sure points are not selected if this command is not running.
    private bool m_OurCommandIsRunning = false;

    /// <summary>
    /// The initial text of the X coordinate box.
    /// </summary>
    private string m_InitialXText;

    /// <summary>
    /// Change the cursor while this command is running and the mouse moves over a plan view.
    /// </summary>
    /// <param name="Sender">The view that has fired the move event.</param>
    /// <param name="Args">The event arguments.</param>
    private void VceProjectCursor(IViewSupportsCursor Sender, IMouseEventArgsAdapter Args)
    {
      if (m_OurCommandIsRunning == false)
      {
        return;
      }

      if (!(Sender is HoopsPlanView))
      {
        return;
      }

      // Change cursor
      Sender.CursorDisplayControl.Cursor = ViewCursorType.Cursor;
    }

    /// <summary>
    /// Handles the TopCommandChanged event, checks if this command is currently the top running command.
    /// </summary>
    private void CheckOurCommandIsRunning()
    {
      ICommandHost cmd = BrimetoOffice.TheOffice.MainWindow.CommandHost;
      m_OurCommandIsRunning = cmd.IsTopCommand(Command);
    }

    /// <summary>
    /// Destroy the pick handlers. Reset fields changed in constructor
    /// </summary>
    private void Detach()
    {
      GestureDispatcher.MouseMove -= new ViewMouseEventHandler(VceProjectCursor);
      GestureDispatcher.MouseDown -= new ViewMouseEventHandler(GestureMouseDown);
      BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= CheckOurCommandIsRunning;
    }

    /// <summary>
    /// Get components
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GotoRunPositionCmdUI));
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.txtX = new System.Windows.Forms.TextBox();
      this.txtY = new System.Windows.Forms.TextBox();
      this.txtZ = new System.Windows.Forms.TextBox();
      this.ButtonPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // Cancel
      // 
      resources.ApplyResources(this.Cancel, "Cancel");
      this.Cancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // Ok
      // 
      resources.ApplyResources(this.Ok, "Ok");
      this.Ok.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // txtX
      // 
      resources.ApplyResources(this.txtX, "txtX");
      this.txtX.Name = "txtX";
      this.txtX.ReadOnly = true;
      this.txtX.ShortcutsEnabled = false;
      // 
      // txtY
      // 
      resources.ApplyResources(this.txtY, "txtY");
      this.txtY.Name = "txtY";
      this.txtY.ReadOnly = true;
      // 
      // txtZ
      // 
      resources.ApplyResources(this.txtZ, "txtZ");
      this.txtZ.Name = "txtZ";
      this.txtZ.ReadOnly = true;
      // 
      // GotoRunPosition
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.txtZ);
      this.Controls.Add(this.txtY);
      this.Controls.Add(this.txtX);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.Name = "GotoRunPosition";
      this.Controls.SetChildIndex(this.ButtonPanel, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.txtX, 0);
      this.Controls.SetChildIndex(this.txtY, 0);
      this.Controls.SetChildIndex(this.txtZ, 0);
      this.ButtonPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// User clicks Ok button
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      // Destroy the pick handlers
      Detach();

      CloseCommand();

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// User clicks the Cancel button
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      Detach();

      CloseCommand();

      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="command">The command that owns this UI.</param>
    public GotoRunPositionCmdUI(GotoRunPositionCmd command)
    {
      InitializeComponent();

      Command = (ICommand)command;

      m_container = MobileMappingContainer.GetUniqueInstance(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

      m_VceProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

      BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += CheckOurCommandIsRunning;

      m_OurCommandIsRunning = true;

      GestureDispatcher.MouseMove += VceProjectCursor;

      m_InitialXText = txtX.Text;

      GestureDispatcher.MouseDown += GestureMouseDown;
    }

    /// <summary>
    /// Determine if the concordance object of a key is a camera marker.
    /// </summary>
    /// <returns>True if the key's object is a camera marker</returns>
    private bool IsPoint(uint key)
    {
      // Get the concordance object associated with this key
      return m_VceProject.Concordance[key] as CameraMarker != null;
    }
  }
}
