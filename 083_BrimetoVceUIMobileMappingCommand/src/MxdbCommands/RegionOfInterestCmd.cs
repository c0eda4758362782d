/*
 * Opens a region-of-interest panel for the active plan or 3D view. Execute first runs
 * ValidateTool, which refuses when any open view already shows a limit box of its own kind. It
 * then runs Validate, which refreshes the current mission, run and trajectory version through
 * UpdateTool and asks the user to confirm when nothing relevant is visible. After that it creates
 * the panel if needed, records the originating view, settles the view's limit box serial, loads
 * default dimensions through setArgumentsList and shows the command. UpdateTool only overwrites
 * the three context properties and never resets them, so a value from an earlier selection can
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Project = Brimeto.Vce.Core.Components.Project;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
  [Command]
  [Guid("47EC9946-417C-4084-A4A6-29BE8B3DE173")]
  public class RegionOfInterestCmd : CommandBase
  {
    /// <summary>
    /// Created on the first Execute that gets past validation and reused afterwards; CommandUI
    /// returns it, so it is null until then.
    /// </summary>
    private RegionOfInterestCmdUI RegionOfInterestCmdUI;
    /// <summary>
    /// Backing fields for the three context properties; only UpdateTool assigns them, from the
    /// single selected mission member.
    /// </summary>
    private TrajectoryVersion currentTrajectoryVersion;
    private MobileMappingRun2 currentRun;
    private MobileMappingMission currentMission;

    /// <summary>Initializes a new instance of the <see cref="T:Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.RegionOfInterestCmd" /> class.</summary>
    public RegionOfInterestCmd()
      : base() => IsExclusive = true;

    public override ContainerControl CommandUI => RegionOfInterestCmdUI;

    /// <summary>Gets the trajectory version associated with the active mobile mapping (MX) view.</summary>
    /// <value>The current trajectory version.</value>
    public TrajectoryVersion CurrentTrajectoryVersion
    {
      get => currentTrajectoryVersion;
      private set => currentTrajectoryVersion = value;
    }

    /// <summary>Gets the run associated with the active mobile mapping (MX) view.</summary>
    /// <value>The current run.</value>
    public MobileMappingRun2 CurrentRun
    {
      get => currentRun;
      private set => currentRun = value;
    }

    /// <summary>Gets the mission associated with the active mobile mapping (MX) view.</summary>
    /// <value>The current mission.</value>
    public MobileMappingMission CurrentMission
    {
      get => currentMission;
      private set => currentMission = value;
    }

    public override string Key => "RegionOfInterest";

    public override string Caption => StrongTable.MobileMappingRegionOfInterest_Caption;

    public override string Category => ToolCategoryStrings.Tools;

    /// <summary>Gets the name of this command.</summary>
    /// <value>The name of the command.</value>
    public override string CommandName => StrongTable.MobileMappingRegionOfInterest_CommandName;

    /// <summary>Gets an image showing what the command does.</summary>
    /// <value>The image showing what the command does.</value>
    public override IRasterBitmap ImageSmall => GetCommandImage((string) null, false);

    /// <summary>Parameters passed to the command.</summary>
    /// <param name="Parameters">Command parameters.</param>
    public override void Execute(params object[] Parameters)
    {
      ValidationResult validationResult;
      // Passing true makes ValidateTool scan every open view; an ERROR result shows a warning and
      // ends Execute without showing the panel.
      if ((validationResult = ValidateTool(false, out var message, true)) != ValidationResult.OK)
      {
        switch (validationResult)
        {
          case ValidationResult.ERROR:
            VceMessageBox.ShowWarning(message);
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
      }
      else
      {
        // CANCEL from Validate is a soft failure: the user can still go on by choosing OK in the
        // dialog.
        bool proceed = false;
        switch (Validate(out message))
        {
          case ValidationResult.ERROR:
            VceMessageBox.ShowError(message);
            break;
          case ValidationResult.CANCEL:
            proceed = VceMessageBox.Show(message, StrongTable.MobileMappingRegionOfInterest_Caption, MessageBoxButtons.OKCancel) != DialogResult.Cancel;
            break;
          case ValidationResult.OK:
            proceed = true;
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
        if (!proceed)
          return;
        if (RegionOfInterestCmdUI == null)
          RegionOfInterestCmdUI = new RegionOfInterestCmdUI(this);
        Form activeView = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
        if (activeView is IHoopsView)
        {
          IHoopsView hoopsView = activeView as IHoopsView;
          // The view is recorded before the limit-slicer check, so the panel keeps this view even
          // when Execute returns early on the next line.
          RegionOfInterestCmdUI.OriginalHoopsView = hoopsView;
          if (hoopsView.IsLimitSlicerView())
            return;
          // A single parameter is taken as the serial of a limit box to use. Before it is adopted,
          // any limit box the view already references is released.
          if (Parameters != null && Parameters.Length == 1)
          {
            uint num;
            // For a plan view the serial must resolve to a LimitBox2d, and for a 3D view to a
            // LimitBox. A proxy-backed box is taken out of the hidden-entities container and the
            // serial is cleared. A serial that resolves to nothing is also cleared. A real,
            // non-proxy box is left in place, but its serial is overwritten below anyway.
            if (hoopsView.LimitBoxSerial != 0U)
            {
              if (hoopsView.IsPlanView())
              {
                HoopsPlanView view = hoopsView.View as HoopsPlanView;
                if (view != null)
                {
                  Project project = (Project) view.ViewCache.Project;
                  LimitBox2d limitBox2d = project.Concordance.Lookup(hoopsView.LimitBoxSerial) as LimitBox2d;
                  if (limitBox2d != null && limitBox2d.UsingProxy)
                  {
                    num = hoopsView.LimitBoxSerial;
                    project.GetMemberContainer(MandatoryContainers.HIDDEN_ENTITIES_MEMBERS).Remove(num);
                    hoopsView.LimitBoxSerial = 0U;
                  }
                  else if (limitBox2d == null)
                    hoopsView.LimitBoxSerial = 0U;
                }
              }
              else if (hoopsView.Is3dView() && hoopsView.View is Hoops3dView view)
              {
                Project project = (Project) view.ViewCache.Project;
                LimitBox limitBox = project.Concordance.Lookup(hoopsView.LimitBoxSerial) as LimitBox;
                if (limitBox != null && limitBox.UsingProxy)
                {
                  num = hoopsView.LimitBoxSerial;
                  project.GetMemberContainer(MandatoryContainers.HIDDEN_ENTITIES_MEMBERS).Remove(num);
                  hoopsView.LimitBoxSerial = 0U;
                }
                else if (limitBox == null)
                  hoopsView.LimitBoxSerial = 0U;
              }
            }
            // Convert.ToUInt32 accepts numeric values and numeric strings, so a parameter of "42"
            // becomes 42U. A value it cannot convert, or a negative one, throws.
            num = Convert.ToUInt32(Parameters[0]);
            hoopsView.LimitBoxSerial = num;
          }
          // Zero means the view has no limit box; replacing it with 1 makes the view leave Execute
          // with a nonzero serial.
          if (hoopsView.LimitBoxSerial == 0U)
            hoopsView.LimitBoxSerial = 1U;
          // Defaults must be set before ShowCommand so the panel opens with them.
          setArgumentsList();
          ShowCommand();
        }
      }
    }

    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
      // Enabled is written only when the computed state differs from the current one, to avoid
      // redundant toolbar updates.
      if (Tool == null || Tool.SharedProps == null)
        return;
      bool enabled = Tool.SharedProps.Enabled;
      if (CurrentProject == null)
      {
        if (enabled)
          Tool.SharedProps.Enabled = false;
        return;
      }
      // The selection is narrowed to mission members. When exactly one is selected, it fills the
      // context properties according to its type.
      IEnumerable<IMobileMappingMissionMember> source = GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject).OfType<IMobileMappingMissionMember>();
      if (source == null)
      {
        if (!MobileMappingHelper.HasMobileMappingMission(CurrentProject.VceCoreProject))
        {
          if (enabled)
            Tool.SharedProps.Enabled = false;
          return;
        }
      }
      else if (source.Count<IMobileMappingMissionMember>() == 1)
      {
        IMobileMappingMissionMember missionMember = source.FirstOrDefault<IMobileMappingMissionMember>();
        MobileMappingMission mobileMappingMission = missionMember as MobileMappingMission;
        if (mobileMappingMission != null)
        {
          CurrentMission = mobileMappingMission;
        }
        else
        {
          // A selected run also supplies its containing mission.
          MobileMappingRun2 mobileMappingRun2 = missionMember as MobileMappingRun2;
          if (mobileMappingRun2 != null)
          {
            CurrentRun = mobileMappingRun2;
            CurrentMission = mobileMappingRun2.ContainingMission;
          }
          else
          {
            // A selected trajectory version supplies its mission and its run.
            TrajectoryVersion trajectoryVersion = missionMember as TrajectoryVersion;
            if (trajectoryVersion != null)
            {
              CurrentTrajectoryVersion = trajectoryVersion;
              CurrentMission = trajectoryVersion.ContainingMission;
              CurrentRun = trajectoryVersion.Run;
            }
            else
            {
              // A single selected member that is neither a mission, a run nor a trajectory version
              // disables the tool.
              if (!enabled)
                return;
              Tool.SharedProps.Enabled = false;
              return;
            }
          }
        }
      }
      else if (MobileMappingHelper.HasMobileMappingMission(CurrentProject.VceCoreProject))
      {
        // With zero or several mission members selected, the tool stays usable as long as the
        // project has any mission. The view check below can still disable it.
        if (!enabled)
          Tool.SharedProps.Enabled = true;
      }
      else
      {
        if (enabled)
          Tool.SharedProps.Enabled = false;
        return;
      }
      // The tool is finally enabled only for a visible 3D view that is not a limit slicer, or for
      // a plan view that is not a sheet, surface slicer or limit slicer view.
      bool viewSupportsLimitBox = false;
      Form activeView = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
      if (activeView != null && activeView.Visible && activeView is IHoopsView hoopsView && (hoopsView.Is3dView() && !hoopsView.IsLimitSlicerView() || hoopsView.IsPlanView() && !hoopsView.IsSheetView() && !hoopsView.IsSurfaceSlicerView() && !hoopsView.IsLimitSlicerView()))
        viewSupportsLimitBox = true;
      if (viewSupportsLimitBox == Tool.SharedProps.Enabled)
        return;
      Tool.SharedProps.Enabled = viewSupportsLimitBox;
    }

    /// <summary>Method handling the resetting of the defaults to their respective values.</summary>
    private void setArgumentsList()
    {
      // The defaults are a navigation step of 65, a width of 65, a length of 168 and, for plan and
      // 3D views, a height of 10. Is2D and Is3D are only ever set to true here. A view that is
      // neither plan nor 3D returns with no height set.
      this.RegionOfInterestCmdUI.UseDefaultValues = true;
      Form activeView = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
      this.RegionOfInterestCmdUI.DefaultNavigationStep = 65f;
      this.RegionOfInterestCmdUI.DefaultWidth = 65f;
      this.RegionOfInterestCmdUI.DefaultLength = 168f;
      if (activeView is IHoopsView)
      {
        IHoopsView hoopsView = activeView as IHoopsView;
        if (hoopsView.IsPlanView())
        {
          this.RegionOfInterestCmdUI.DefaultHeight = 10f;
          this.RegionOfInterestCmdUI.Is2D = true;
        }
        else
        {
          if (!hoopsView.Is3dView())
            return;
          this.RegionOfInterestCmdUI.DefaultHeight = 10f;
          this.RegionOfInterestCmdUI.Is3D = true;
        }
      }
    }

    /// <summary>Validates whether the command can be ran at this moment or not.</summary>
    /// <param name="message">Message returned.</param>
    private ValidationResult Validate(out string message)
    {
      // UpdateTool runs first so the mission and run reflect the current selection. A mission
      // without a run needs at least one visible run. A mission with a run needs a visible
      // trajectory version belonging to that run.
      message = string.Empty;
      UpdateTool(this.Tool, UIManager.BrimetoOffice.TheOffice.CurrentProject);
      if (this.CurrentMission != null && this.CurrentRun == null)
      {
        if (!this.CurrentMission.OfType<MobileMappingRun2>().Where<MobileMappingRun2>((Func<MobileMappingRun2, bool>) (run => run.Visible)).Any<MobileMappingRun2>())
        {
          message = StrongTable.RegionOfInterest_NoRunTrajectoryVisible;
          return ValidationResult.CANCEL;
        }
      }
      else if (this.CurrentMission != null && this.CurrentRun != null && !this.CurrentMission.OfType<TrajectoryVersion>().Where<TrajectoryVersion>(new Func<TrajectoryVersion, bool>(this.isTrajectoryVersionInRun)).Any<TrajectoryVersion>())
      {
        message = StrongTable.RegionOfInterest_RunTrajectoryNotVisible;
        return ValidationResult.CANCEL;
      }
      return ValidationResult.OK;
    }
    private ValidationResult ValidateTool(bool confirmMe, out string message, bool     IgnoreViewsWithRegionOfInterests)
    {
      // With the flag false this returns OK at once. With it true, the first open view whose
      // nonzero serial resolves to a limit box matching the view's kind (LimitBox2d for plan,
      // LimitBox for 3D) yields ERROR.
      message = string.Empty;
      if (IgnoreViewsWithRegionOfInterests)
      {
        foreach (IViewWindow viewWindow in UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views)
        {
          if (viewWindow is IHoopsView hoopsView && hoopsView.LimitBoxSerial != 0U)
          {
            if (hoopsView.IsPlanView())
            {
              if (hoopsView.View is HoopsPlanView planView && ((Project) planView.ViewCache.Project).Concordance.Lookup(hoopsView.LimitBoxSerial) is LimitBox2d)
              {
                message = StrongTable.RegionOfInterest_ExistingLimitBoxOpened;
                return ValidationResult.ERROR;
              }
            }
            else if (hoopsView.Is3dView() && hoopsView.View is Hoops3dView view3d && ((Project) view3d.ViewCache.Project).Concordance.Lookup(hoopsView.LimitBoxSerial) is LimitBox)
            {
              message = StrongTable.RegionOfInterest_ExistingLimitBoxOpened;
              return ValidationResult.ERROR;
            }
          }
        }
      }
      return ValidationResult.OK;
    }

    /// <summary>
    /// The run is matched by serial number rather than by reference. Validate calls this only when
    /// CurrentRun is non-null.
    /// </summary>
    private bool isTrajectoryVersionInRun(TrajectoryVersion version) => version.Run.SerialNumber == this.CurrentRun.SerialNumber && version.Visible;
  }
}
