/*
 * Binds the region-of-interest dialog to the active graphics view and keeps the two in step.
 * OnLoad hides the limit-box grips, switches off three display options, hides Ok and subscribes to
 * view, model, command-host and activation events. Dispose removes those subscriptions, stops
 * limit-box editing, deletes the limit box and may clear the selection. UpdateFieldsFromActiveView
 * fills the location and distance fields from the camera of a plan or 3D view.
 * LimitBoxProxy_Changed copies an edited box's values into the same fields. The hoopsView field,
 * set in OnLoad and UpdateFieldsFromActiveView, is the view that every handler here works on.
 */
using System;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Point3D = Brimeto.Vce.Geometry.Point3D;
using UnitVector3D = Brimeto.Vce.Geometry.UnitVector3D;
using Vector3D = Brimeto.Vce.Geometry.Vector3D;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{

  /// <summary>
  /// Command UI for editing the region of interest limit box.
  /// </summary>
  public partial class RegionOfInterestCmdUI : CommandUI
  {
    /// <summary>
    /// Handle when the limit box changes.
    /// </summary>
    /// <param name="sender">The originator of the event.</param>
    /// <param name="e">Arguments for the event.</param>
    private void limitBoxActivationChanged(object sender, System.EventArgs e)
    {
      // When the view reports that the limit box is no longer active, xk is cleared first, so the
      // text, button and UI refreshes that follow already see the inactive state.
      if (!this.hoopsView.LimitBoxActive())
      {
        xk = false;
      }
      UpdateActivationText();
      SetButtonStatus();
      RefreshUI();
    }

    /// <summary>
    /// Fills the dialog fields with the extents of the active view.
    /// </summary>
    private void UpdateFieldsFromActiveView()
    {
      // Only an active form that is an IHoopsView is measured; any other form leaves every dialog
      // field unchanged.
      Form activeForm = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
      if (activeForm is IHoopsView)
      {
        var project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
        this.hoopsView = activeForm as IHoopsView;
        // The world view's coordinate system is passed to each SetCoordinate call below, so the
        // location is given in the project's coordinates.
        var projectCS = ((WorldView)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WORLDVIEW)).CoordinateSystemDefinition;
        HoopsPlanView planView = hoopsView.View as HoopsPlanView;
        if (planView != null)
        {
          // Saving the prior suppression state means only suppression started here is undone at
          // the end; a caller that had already suppressed updates keeps it, and no Refresh is
          // forced.
          bool suppressed = planView.GetSuppressHoopsUpdate();
          if (!suppressed)
          {
            planView.SuppressHoopsUpdate(true);
          }
          Point3D target = planView.ViewCache.CameraCache.CameraInfoWorld.Target;
          // The camera field gives the visible extent: element 0 is taken as length and element 1
          // as width.
          double[] field = planView.GetCameraField();
          double length = field[0];
          double width = field[1];
          UnitVector3D up = planView.ViewCache.CameraCache.CameraInfoWorld.UpVector;
          Vector3D upVector = up.ToVector3D();
          // The azimuth of the camera's up vector is stored negated in xf, so a view turned by
          // azimuth 30 gives xf = -30.
          double rotation = upVector.Azimuth;
          // Fields are written only for a defined target with both extents positive; otherwise the
          // dialog keeps its earlier values.
          if (!target.IsUndefined && length > 0.0 && width > 0.0)
          {
            CoordinateLocation.SetCoordinate(target, project, projectCS);
            wq.SetDistance(length, project);
            wo.SetDistance(width, project);
            xf = -rotation;
          }
          if (!suppressed)
          {
            planView.SuppressHoopsUpdate(false);
            planView.Refresh();
          }
        }
        else
        {
          Hoops3dView view3d = hoopsView.View as Hoops3dView;
          if (view3d != null)
          {
            bool suppressed = view3d.GetSuppressHoopsUpdate();
            if (!suppressed)
            {
              view3d.SuppressHoopsUpdate(true);
            }

            // remember the camera so it can be restored afterwards
            Point3D cameraPosition = default(Point3D);
            Point3D cameraTarget = default(Point3D);
            Point3D cameraUp = default(Point3D);
            double fieldWidth = 0.0;
            double fieldHeight = 0.0;
            string projection = null;
            // The 3D path moves the camera to top and front views to measure, so the current
            // camera is saved here and put back after the measurement whatever its outcome.
            view3d.GetCamera(out cameraPosition, out cameraTarget, out cameraUp, out fieldWidth, out fieldHeight, out projection);

            Point3D center = view3d.ComputeCenterPoint(true);
            double length = 0.0;
            double width = 0.0;
            // Limit3dRotation is switched off so the top and front view changes can turn the
            // camera freely; the saved setting is written back after the measurements.
            bool limitRotation = Brimeto.Vce.UI.Controls.InputSettings.Limit3dRotation;
            Brimeto.Vce.UI.Controls.InputSettings.Limit3dRotation = false;
            double height = 0.0;
            try
            {
              // The top view yields length and width from the camera field; the front view's
              // second field value yields height.
              view3d.SetTopView(center);
              double[] field = view3d.GetCameraField();
              length = field[0];
              width = field[1];
              view3d.SetFrontView(center);
              height = view3d.GetCameraField()[1];
              // After measuring, the center is shifted by the view transform's X and Y translation
              // before it is written to the location field.
              center.X += view3d.ViewCache.Transform.TranslateX;
              center.Y += view3d.ViewCache.Transform.TranslateY;
              Brimeto.Vce.UI.Controls.InputSettings.Limit3dRotation = limitRotation;
            }
            catch (Exception)
            {
            }

            // All three extents must be positive; if the try block failed early they stay 0.0 and
            // no field is changed.
            if (!center.IsUndefined && length > 0.0 && width > 0.0 && height > 0.0)
            {
              CoordinateLocation.SetCoordinate(center, project, projectCS);
              wq.SetDistance(length, project);
              wo.SetDistance(width, project);
              wn.SetDistance(height, project);
            }
            // The saved camera is restored on every path, including after a swallowed exception.
            view3d.SetCamera(cameraPosition, cameraTarget, cameraUp, fieldWidth, fieldHeight, projection);
            if (!suppressed)
            {
              view3d.SuppressHoopsUpdate(false);
              view3d.Refresh();
            }
          }
        }
      }
    }

    /// <summary>
    /// Handles when the limit box proxy changes.
    /// Updates position, size, rotations and color on the dialog.
    /// </summary>
    /// <param name="sender">The originator of the event.</param>
    /// <param name="e">Arguments for the event.</param>
    private void LimitBoxProxy_Changed(object sender, EventArgs e)
    {
      // Nothing happens without a view; a LimitBoxSerial of 0 is treated as no limit box to read.
      if (this.hoopsView != null)
      {
        if (hoopsView.Is3dView())
        {
          if (hoopsView.LimitBoxSerial != 0)
          {
            var project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            var projectCS = ((WorldView)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WORLDVIEW)).CoordinateSystemDefinition;

            // The serial is resolved through the project concordance; an object that is not a
            // LimitBox gives null and the dialog is left alone.
            var editedLimit = project.Concordance.Lookup(hoopsView.LimitBoxSerial) as LimitBox;
            if (editedLimit != null)
            {
              // isUpdating is raised while the fields are copied from the box and lowered
              // afterwards.
              isUpdating = true;
              CoordinateLocation.SetCoordinate(editedLimit.Origin, project, projectCS);
              this.BrimetoColorParameters.SelectColor(editedLimit.Color);
              // A 3D box supplies three rotations into xd, xe and xf, while a plan box supplies
              // only RotationZ into xf.
              this.xd = editedLimit.RotateX;
              this.xe = editedLimit.RotateY;
              this.xf = editedLimit.RotateZ;
              this.wq.SetDistance(editedLimit.Length, project);
              this.wn.SetDistance(editedLimit.Height, project);
              this.wo.SetDistance(editedLimit.Width, project);
              isUpdating = false;
            }
          }
        }
        else if (hoopsView.IsPlanView())
        {
          if (hoopsView.LimitBoxSerial != 0)
          {
            var project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            var projectCS = ((WorldView)project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WORLDVIEW)).CoordinateSystemDefinition;
            // The plan view looks up a LimitBox2d instead; length goes to wq, width to wo, and no
            // height is set.
            var editedLimit = project.Concordance.Lookup(hoopsView.LimitBoxSerial) as LimitBox2d;
            if (editedLimit != null)
            {
              isUpdating = true;
              this.wq.SetDistance(editedLimit.Length, project);
              this.xf = editedLimit.RotationZ;
              this.wo.SetDistance(editedLimit.Width, project);
              this.CoordinateLocation.SetCoordinate(editedLimit.Origin, project, projectCS);
              this.BrimetoColorParameters.SelectColor(editedLimit.Color);
              isUpdating = false;
            }
          }
        }
      }
    }

    /// <summary>
    /// Handles setting/re-setting all the command's data from the options.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      // The base load runs before any view or option is touched.
      base.OnLoad(e);

      // The active view is captured once; the same form decides both the subscriptions and whether
      // the command closes.
      Form activeForm = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;

      // hide planar grips on the limit box
      Brimeto.Vce.UI.Controls.InputSettings.ShowLimitBoxPlanarGrips = false;

      // hide vertex grips on the limit box
      Brimeto.Vce.UI.Controls.InputSettings.ShowLimitBoxVertexGrips = false;

      // hide axis grips on the limit box
      Brimeto.Vce.UI.Controls.InputSettings.ShowLimitBoxAxisGrips = false;

      // turn these options off
      Brimeto.DiskIO.OptionsManager.SetValue("VISSingleDimensionsLines", false);
      // These display options are written through OptionsManager, and nothing in this class part
      // sets them back.
      Brimeto.DiskIO.OptionsManager.SetValue("VISGridlinesAxisDim", false);
      Brimeto.DiskIO.OptionsManager.SetValue("VISAxisDimDistUnits", false);

      // Ok is hidden for the life of this dialog.
      this.Ok.Visible = false;

      // A non-Hoops active view closes the command, yet the model, host and activation
      // subscriptions below are still made; Dispose removes them.
      if (activeForm is IHoopsView)
      {
        // Set the current active view
        this.hoopsView = activeForm as IHoopsView;

        // The proxy-changed event lives on the concrete view's ViewCache, so the plan or 3D type
        // picks which cache is used; Dispose mirrors this choice.
        if (this.hoopsView.IsPlanView())
        {
          (hoopsView.View as HoopsPlanView).ViewCache.LimitBoxProxyChanged += new EventHandler(this.LimitBoxProxy_Changed);
        }
        else if (hoopsView.Is3dView())
        {
          (hoopsView.View as Hoops3dView).ViewCache.LimitBoxProxyChanged += new EventHandler(this.LimitBoxProxy_Changed);
        }

        // WindowViewChanged is reached by casting the view to IThreeDView, and that cast is
        // repeated in Dispose for removal.
        this.hoopsView.LimitBoxActivationChanged += new System.EventHandler(this.limitBoxActivationChanged);
        (hoopsView as Brimeto.Vce.Graphics.IThreeDView).WindowViewChanged += new System.EventHandler(OnLimitBoxSizeChanged);
      }
      else
      {
        this.CloseCommand();
      }

      // Each handler added from here on has a matching removal in Dispose.
      Brimeto.Vce.Core.ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(OnEntityChanged);
      Brimeto.Vce.Core.ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(OnEntityRemoved);
      UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += new Brimeto.Sdk.UI.TopCommandChanged_Event(this.UpdateLimitBoxUI);
      UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += new System.EventHandler(this.OnActiveViewChanged);

      IViewActivationManager activationManager = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager as IViewActivationManager;
      activationManager.ViewActivated += new EventHandler(IViewActivationManager_ViewActivated);

      UIManager.UIEvents.ActivateApp += new Brimeto.Sdk.UI.UIEventHandler(this.OnActiveViewChanged);
    }

    /// <summary>
    /// Adapts ViewActivated to OnActiveViewChanged, passing a null sender and empty arguments.
    /// </summary>
    private void IViewActivationManager_ViewActivated(object sender, EventArgs e)
    {
      OnActiveViewChanged(null, new EventArgs());
    }
    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Event removal and resource cleanup run only for an explicit dispose, not from a finalizer.
      if (disposing)
      {
        UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= new System.EventHandler(this.OnActiveViewChanged);
        Brimeto.Vce.Core.ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(OnEntityChanged);
        Brimeto.Vce.Core.ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(OnEntityRemoved);
        UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= new Brimeto.Sdk.UI.TopCommandChanged_Event(this.UpdateLimitBoxUI);
        IViewActivationManager activationManager = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager as IViewActivationManager;
        activationManager.ViewActivated -= new EventHandler(IViewActivationManager_ViewActivated);
        UIManager.UIEvents.ActivateApp -= new Brimeto.Sdk.UI.UIEventHandler(this.OnActiveViewChanged);

        if (this.hoopsView != null)
        {
          // Limit-box editing is switched off on the view before its handlers are detached.
          this.hoopsView.EditLimitBox(false);
          this.hoopsView.LimitBoxActivationChanged -= new System.EventHandler(this.limitBoxActivationChanged);
          (hoopsView as Brimeto.Vce.Graphics.IThreeDView).WindowViewChanged -= new System.EventHandler(OnLimitBoxSizeChanged);


          // The proxy handler is removed only when the concrete view and its ViewCache are both
          // present.
          if (this.hoopsView.IsPlanView())
          {
            HoopsPlanView pv = hoopsView.View as HoopsPlanView;
            if (pv != null && pv.ViewCache != null)
              pv.ViewCache.LimitBoxProxyChanged -= new EventHandler(this.LimitBoxProxy_Changed);
          }
          else if (hoopsView.Is3dView())
          {
            Hoops3dView dv = hoopsView.View as Hoops3dView;
            if (dv != null && dv.ViewCache != null)
              dv.ViewCache.LimitBoxProxyChanged -= new EventHandler(this.LimitBoxProxy_Changed);
          }

        }
        // The limit box is deleted whether or not a view was ever set.
        this.DeleteLimitBox(false, false);

        // The mouse policy is disposed and cleared, so a second dispose skips it.
        if (this.selectWithMousePolicy != null)
        {
          selectWithMousePolicy.Dispose();
          selectWithMousePolicy = null;
        }

        if (this.components != null)
        {
          components.Dispose();
        }

        // Selection cleanup needs a loaded core project.
        if (UIManager.BrimetoOffice.TheOffice.CurrentProject != null && UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject != null)
        {
          Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities selection = GlobalSelection.SelectedMembers(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
          bool limitBoxSelected = false;

          // Only a selection of exactly two members is checked; if either is a LimitBox or
          // LimitBox2d, the entire global selection is cleared. A box plus one other entity is
          // cleared, while a box selected alone, with a count of 1, is kept.
          if (selection.Count == 2)
          {
            foreach (ISnapIn member in selection)
            {
              // deselect the limit box before closing
              if ((member is LimitBox) || (member is LimitBox2d))
              {
                limitBoxSelected = true;
              }
            }
            if (limitBoxSelected)
            {
              GlobalSelection.Clear();
            }
          }

        }
      }
      // Keyboard focus is returned and the base dispose runs for both disposing values.
      this.ReturnKeyboardFocus();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Respond to the fact that the command had become active by pushing the
    /// mouse and context handlers onto the target view.
    /// </summary>
    /// <param name="e"></param>
    protected override void OnEnter(EventArgs e)
    {
      // Push our mouse and context handlers onto the target view.
      Brimeto.Vce.UI.Controls.GestureDispatcher.PushActiveShowCursorHandler(new Brimeto.Sdk.UI.ShowCursorHandler(selectWithMousePolicy.ShowCursorHandler));
      // The cursor and mouse handlers come from selectWithMousePolicy and the context verbs from
      // ViewContextVerbs; RedisplayCursor then shows the cursor from the newly pushed handler.
      Brimeto.Vce.UI.Controls.GestureDispatcher.PushActiveContextVerbsHandler(new Brimeto.Sdk.UI.GetContextVerbsHandler(ViewContextVerbs));
      Brimeto.Vce.UI.Controls.GestureDispatcher.PushActiveMouseUpHandler(new Brimeto.Sdk.UI.ViewMouseEventHandler(selectWithMousePolicy.MouseUpInView));
      Brimeto.Vce.UI.Controls.GestureDispatcher.PushActiveMouseDownHandler(new Brimeto.Sdk.UI.ViewMouseEventHandler(selectWithMousePolicy.MouseDownInView));
      Brimeto.Vce.UI.Controls.GestureDispatcher.RedisplayCursor();
    }
    #endregion Dispose
  }
}
