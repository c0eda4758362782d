/*
 * Opens or refreshes one run view for each scanner or camera device of a generic mobile mapping
 * run that is found in the current selection. Execute gets the run from TryGetGenericRun and
 * closes any run view with no generic device name. It maps device names to device data and picks
 * the names to show. Existing generic views for those names are refreshed through UpdateRunView,
 * and new views are added for the remaining names, using the active view's filter. UpdateTool
 * enables the tool only while such a run is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
  [Command, Guid("CF735B31-52BB-4B49-99E5-34AD3D603860")]
  public class GenericRunViewCmd : CommandBase
  {
    public override string Key => "VCE_OFFICE_CMD_GENERIC_RUN_VIEW";

    public override string CommandName => StringTable.GenericRunViewCmd_CommandName;

    public override bool Hidden
    {
      // The getter ignores the stored base value, so the command is hidden whenever the display
      // architecture is not OpenGL, whatever the setter last stored.
      get => (DisplayWindow.Architecture == DisplayWindowArchitecture.OpenGL) == false;
      set => base.Hidden = value;
    }

    public override string Caption => StringTable.GenericRunViewCmd_Caption;

    public override string Category => ToolCategoryStrings.View;

    public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => (Brimeto.Sdk.UserInterfaces.IRasterBitmap) null;

    public override string HelpTopic => "";

    public override void Execute(params object[] parameters)
    {
      HoopsRunView hoopsRunView;
      // Nothing happens unless a generic run is selected.
      if (!this.TryGetGenericRun(BrimetoOffice.TheOffice.CurrentProject, out MobileMappingRun2 mobileMappingRun))
        return;
      // Run views with an empty GenericDeviceName are the non-generic ones, and they are closed
      // before any device view is refreshed or opened.
      IEnumerable<HoopsRunView> list = (IEnumerable<HoopsRunView>) BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<HoopsRunView>().Where<HoopsRunView>((Func<HoopsRunView, bool>) (view => string.IsNullOrEmpty(view.GenericDeviceName)));
      Action<HoopsRunView> action = (Action<HoopsRunView>) (x => x.Close());
      list.ForEach<HoopsRunView>(action);
      // Only scanner and camera devices get a view; any other device type is dropped here.
      IEnumerable<MobileMappingDeviceData> mobileMappingDeviceDatas = mobileMappingRun.OfType<MobileMappingDeviceData>().Where<MobileMappingDeviceData>((Func<MobileMappingDeviceData, bool>) (x =>
      {
        if (x.DeviceType != MobileMappingDeviceType.Scanner)
          return x.DeviceType == MobileMappingDeviceType.Camera;
        return true;
      }));
      Dictionary<string, MobileMappingDeviceData> dictionary = new Dictionary<string, MobileMappingDeviceData>();
      foreach (MobileMappingDeviceData mobileMappingDeviceData in mobileMappingDeviceDatas)
        dictionary.Add(mobileMappingDeviceData.Name, mobileMappingDeviceData);
      // The sorted set removes duplicate requests and makes new views open in sorted name order.
      SortedSet<string> sortedSet = new SortedSet<string>();
      // With no parameters every device is shown; otherwise only string parameters that name a
      // kept device count, so ("Cam1", 5, "Unknown") selects just "Cam1" when Cam1 exists.
      if (parameters == null || parameters.Length == 0)
      {
        foreach (string key in dictionary.Keys)
          sortedSet.Add(key);
      }
      else
      {
        foreach (object parameter in parameters)
        {
          if (parameter is string key && dictionary.ContainsKey(key))
            sortedSet.Add(key);
        }
      }
      using (new CWaitCursor())
      {
        // The plan view command is started without waiting, so a plan view exists before device
        // views are opened.
        if (!this.GetPlanViews().Any<IViewWindow>())
          BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("AI_OFFICE_CMD_NEW_AND_SWITCH_TO_PLANVIEW", waitUntilFinished: false);
        foreach (HoopsRunView view in this.GetGenericRunViews())
        {
          if (sortedSet.Contains(view.GenericDeviceName))
          {
            this.UpdateRunView(view, dictionary[view.GenericDeviceName], mobileMappingRun);
            // Removing the name after reuse stops a second view being opened for the same device
            // below.
            sortedSet.Remove(view.GenericDeviceName);
          }
        }
        var activeView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
        // New views get the project's default view filter, or the active view's filter when it
        // implements IUseViewFilter.
        uint viewFilter = ((ViewFilterCollection) BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.TlgViewFilters)).DefaultViewFilterSerial;
        IUseViewFilter useViewFilter;
        if (activeView != null && activeView is IUseViewFilter)
          viewFilter = ((IUseViewFilter) activeView).ViewFilter;
        foreach (string deviceName in sortedSet)
        {
          // The as cast gives null if the added window is not a HoopsRunView; UpdateRunView then
          // returns false and the view is left as created.
          hoopsRunView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddViewWindow(DisplayWindow.HoopsRunViewGUID) as HoopsRunView;
          useViewFilter = hoopsRunView;
          if (useViewFilter != null)
            useViewFilter.ViewFilter = viewFilter;
          this.UpdateRunView(hoopsRunView, dictionary[deviceName], mobileMappingRun);
        }
      }
    }

    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
      // Enabled is written only when it changes.
      bool hasGenericRun = this.TryGetGenericRun(CurrentProject, out MobileMappingRun2 _);
      if (Tool.SharedProps.Enabled == hasGenericRun)
        return;
      Tool.SharedProps.Enabled = hasGenericRun;
    }

    /// <summary>
    /// Points a view at one device and returns false only for a null view. A scanner gets the lidar
    /// point cloud facing rear; anything else gets the oblique camera image facing front and is
    /// centred on it. Hoops updates are suppressed while the view changes, and the earlier
    /// suppression state is restored afterwards.
    /// </summary>
    private bool UpdateRunView(
      HoopsRunView hoopsRunVi,
      MobileMappingDeviceData deviceData,
      MobileMappingRun2 run)
    {
      if (hoopsRunVi == null)
        return false;
      RunContext runContext = new RunContext(Helper.GetHostProject((ISnapIn) run).Guid, run.SerialNumber);
      // The view follows the owner run master only when that master's current run serial matches
      // this run's serial.
      hoopsRunVi.CallUpdateRunView = OwnerRunMaster.Instance.CarrierRun.ContainerRunContext.Value.RunSerialNumber == runContext.RunSerialNumber;
      bool suppressHoopsUpdate = hoopsRunVi.GetSuppressHoopsUpdate();
      hoopsRunVi.SuppressHoopsUpdate(suppressHoopsUpdate: true);
      hoopsRunVi.SyncRunTimeStamp();
      hoopsRunVi.UseOwnerRunMasterValue = hoopsRunVi.CallUpdateRunView;
      hoopsRunVi.SetViewParameter(deviceData.DeviceType == MobileMappingDeviceType.Scanner ? MobileMappingRunVisualizationMode.LidarPointCloud : MobileMappingRunVisualizationMode.ObliqueCameraImage, deviceData.DeviceType == MobileMappingDeviceType.Scanner ? ObliqueCameraOrientation.Rear : ObliqueCameraOrientation.Front, deviceData.Name);
      // The frame timestamp is taken from the first open run view, so views opened together share
      // one timestamp.
      hoopsRunVi.CarrierRun.ContainerRunFrameTimeStamp.Value = this.GetRunFrameTimeStamp();
      hoopsRunVi.CarrierRun.ContainerRunContext.Value = runContext;
      if (deviceData.DeviceType != MobileMappingDeviceType.Scanner)
        hoopsRunVi.CenterOnCameraImage();
      hoopsRunVi.ChangeWindowView = true;
      hoopsRunVi.SuppressHoopsUpdate(suppressHoopsUpdate);
      ((Form) hoopsRunVi).Activate();
      return true;
    }

    private TransactedValue<TimeStamp> GetRunFrameTimeStamp()
    {
      HoopsRunView firstOrDefault = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<HoopsRunView>().FirstOrDefault<HoopsRunView>();
      // With no run view open, a fresh transacted value starts at the earliest valid timestamp
      // under a new Guid.
      return firstOrDefault == null ? new TransactedValue<TimeStamp>(TimeStamp.EarliestValidTimeStamp, Guid.NewGuid()) : firstOrDefault.RunFrameTimeStamp;
    }

    /// <summary>
    /// Plan views are recognised by the GUID of the window's type, not by an interface.
    /// </summary>
    private IEnumerable<IViewWindow> GetPlanViews() => BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<IViewWindow>().Where<IViewWindow>((Func<IViewWindow, bool>) (view => view.GetType().GUID == DisplayWindow.HoopsPlanViewGUID));

    private IEnumerable<HoopsRunView> GetGenericRunViews() => BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<HoopsRunView>().Where<HoopsRunView>((Func<HoopsRunView, bool>) (view => !string.IsNullOrEmpty(view.GenericDeviceName)));

    /// <summary>
    /// Walks the selected members in order and takes a run either directly or from a selected
    /// TrajectoryVersion's Run, skipping other members. It returns true at the first generic run.
    /// On false, the out value is null or the last non-generic run checked.
    /// </summary>
    private bool TryGetGenericRun(UIProject project, out MobileMappingRun2 mobileMappingRun)
    {
      mobileMappingRun = (MobileMappingRun2) null;
      if (project?.VceCoreProject == null)
        return false;
      foreach (ISnapIn isnapIn in GlobalSelection.SelectedMembers((IProject) project.VceCoreProject))
      {
        switch (isnapIn)
        {
          case MobileMappingRun2 mobileMappingRun2:
            mobileMappingRun = mobileMappingRun2;
            break;
          case TrajectoryVersion trajectoryVersion:
            mobileMappingRun = trajectoryVersion.Run;
            break;
          default:
            continue;
        }
        if (mobileMappingRun.IsGeneric)
          return true;
      }
      return false;
    }
  }
}
