/*
 * Provides a command that registers a selected mobile mapping mission or trajectory version to
 * control points. Execute reads the current selection and builds a RegistrationInput from it
 * through ValidateSelection and CreateRegistrationInput. It may ask the user about a warning, then
 * shows a RegisterMissionToControlPointsCmdUI panel that is created on first use. When a
 * registration job finishes, RegistrationJobCompleted moves onto the panel's thread and either
 * loads the job's results into that panel or, if the user agrees, discards them. UpdateTool
 * enables the command only when a mission or trajectory version is selected.
 */
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
  using System;
  using System.Linq;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using Brimeto.Sdk.UI;
  using Brimeto.Sdk.UserInterfaces;
  using Brimeto.Vce.Core;
  using Brimeto.Vce.Data;
  using Brimeto.Vce.Data.Interfaces;
  using Brimeto.Vce.Data.MobileMapping;
  using Brimeto.Vce.Data.MobileMapping.Registration;
  using Brimeto.Vce.Data.MobileMapping.Traceability;
  using Brimeto.Vce.Data.MobileMapping.VMA;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.License;
  using Brimeto.Vce.MobileMapping.Jobs;
  using Brimeto.Vce.UI.BaseCommands;
  using Brimeto.Vce.UI.Controls;
  using Brimeto.Vce.UI.Interfaces;
  using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Traceability;
  using Brimeto.Vce.UI.UIManager;

  using GuidAttribute = System.Runtime.InteropServices.GuidAttribute;

  [UIManager.Command]
  [Guid("91D5DF8E-0BFF-4159-9701-8216216F4E31")]
  public class RegisterMissionToControlPointsCmd : CommandBase, ICommandIconExtension, ILicense
  {
    /// <summary>
    /// Panel shown by this command; created on the first Execute, and recreated in
    /// RegistrationJobCompleted if it has been disposed.
    /// </summary>
    private RegisterMissionToControlPointsCmdUI registrationUI;

    public IMobileMappingMissionMember SelectedMissionMember { get; private set; }

    /// <summary>
    /// Overwritten by each ValidateSelection call, so it reflects the selection at the most recent
    /// Execute.
    /// </summary>
    internal RegistrationInput CurRegistrationInput { get; private set; }

    /// <summary>
    /// Returns OK unless the selection would update an existing registration in which some related
    /// registration points are invalid; in that case it returns Warning together with a message for
    /// the user.
    /// </summary>
    private ValidationResult ValidateSelection(out string message)
    {
      message = string.Empty;

      var missionMember = RegisterScansCmdUI.GetSelectedMissionMember();

      var registrationInput = CreateRegistrationInput(missionMember);

      this.CurRegistrationInput = registrationInput;

      // A new registration has no existing points to check, so only Update mode goes on to the
      // validity test.
      if (CurRegistrationInput.Mode != RegistrationMode.Update)
      {
        return ValidationResult.OK;
      }

      if (CurRegistrationInput.Registration == null)
      {
        return ValidationResult.OK;
      }

      var registrationPoints = CurRegistrationInput.Registration.OfType<RelatedRegistrationPoints>();

      if (registrationPoints.All(i => i.IsValid))
      {
        return ValidationResult.OK;
      }

      message = StrongTable.RegisterScans_MissedPointsInRegistration;

      return ValidationResult.Warning;
    }

    /// <summary>
    /// Chooses the trajectory to register and any existing registration. A selected mission
    /// contributes its active trajectory version, while a selected trajectory version is used
    /// directly. If that version was produced by a MissionRegistration, the registration is reused
    /// and its input trajectory becomes the input. Any other selection leaves both the registration
    /// and the input trajectory null.
    /// </summary>
    private RegistrationInput CreateRegistrationInput(IMobileMappingMissionMember missionMember)
    {
      var mode = RegistrationMode.SensorPosesRegistration;
      TrajectoryVersion inputTrajectory = null;
      MissionRegistration registration = null;
      var scope = RegistrationScope.Default;
      var mission = missionMember as MobileMappingMission;

      if (mission == null)
      {
        var trajectoryVersion = missionMember as TrajectoryVersion;

        if (trajectoryVersion != null)
        {
          var createdBy = trajectoryVersion.CreatedByRegistration as MissionRegistration;

          if (createdBy != null)
          {
            registration = createdBy;
            inputTrajectory = createdBy.InputTrajectory;
          }
          else
          {
            inputTrajectory = trajectoryVersion;
          }
        }
      }
      else
      {
        registration = mission.ActiveTrajectoryVersion.CreatedByRegistration as MissionRegistration;

        if (registration != null)
        {
          inputTrajectory = registration.InputTrajectory;
        }
        else
        {
          inputTrajectory = mission.ActiveTrajectoryVersion;
        }
      }

      // The mode depends only on whether a registration was found: Update when one exists,
      // otherwise ControlPointRegistration.
      mode = registration != null ? RegistrationMode.Update : RegistrationMode.ControlPointRegistration;

      return new RegistrationInput((IProject)Helper.GetHostProject((ISnapIn)missionMember)) { InputTrajectory = inputTrajectory, Mode = mode, Registration = registration, Scope = scope };
    }

    /// <summary>
    /// Handles the job completed event for the registration job.
    /// </summary>
    /// <param name="job">The <see cref="IMobileMappingJob"/> created when the job was started.</param>
    internal void RegistrationJobCompleted(IMobileMappingJob job)
    {
      // Completion may be reported off the panel's thread, so the call is re-invoked on that
      // thread before any controls are touched.
      if (registrationUI.InvokeRequired)
      {
        registrationUI.Invoke(new Action(() => this.RegistrationJobCompleted(job)));

        return;
      }

      // Only MissionRegistrationProcessor jobs carry results this command can load; any other job
      // is ignored.
      var processor = job as MissionRegistrationProcessor;

      if (processor == null)
      {
        return;
      }

      if ((registrationUI == null) || registrationUI.IsDisposed)
      {
        registrationUI = new RegisterMissionToControlPointsCmdUI(this);
      }

      // A result from a job other than the one the panel tracks, or one that arrives while the
      // panel is hidden, needs confirmation; answering Yes discards its results and nothing is
      // shown.
      if ((job != registrationUI.CurrentJob) || !registrationUI.Visible)
      {
        if (VceMessageBox.ShowQuestionYesNo(BrimetoOffice.TheOffice.MainWindow, string.Format(StrongTable.RegisterScans_AnotherJobHasFinished, job.JobName), StrongTable.MobileMapping_JobFinished) == DialogResult.Yes)
        {
          processor.DiscardResults();

          return;
        }
      }

      // Opens the missions and trajectories explorer first, then loads the results into the panel
      // and shows it.
      BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("MissionsAndTrajectoriesExplorer", new object[0]);

      registrationUI.LoadFinishedJobResults(processor);

      ShowCommand();
    }

    public RegisterMissionToControlPointsCmd()
    {
      IsExclusive = true;
    }

    public override ContainerControl CommandUI
    {
      get { return registrationUI; }
    }

    public override string Caption
    {
      // The resource key is built from Key, for example
      // VCE.Cmd.RegisterMissionToControlPointsCaption.
      get { return AssemblyContext.GetResourceString(Key + "Caption"); }
    }

    public override string Category
    {
      get { return ToolCategoryStrings.Tools; }
    }

    public override string CommandName
    {
      get { return AssemblyContext.GetResourceString(Key + "Command"); }
    }

    public override IRasterBitmap ImageSmall
    {
      get { return GetCommandImage(); }
    }

    public override string HelpTopic
    {
      get { return "RegisterScanToControlPoints.htm"; }
    }

    public override string Key
    {
      get { return "VCE.Cmd.RegisterMissionToControlPoints"; }
    }

    public override void Execute(params object[] Parameters)
    {
      // ValidateSelection reads the selection again through the same static helper to build
      // CurRegistrationInput.
      SelectedMissionMember = RegisterScansCmdUI.GetSelectedMissionMember();
      string message;
      var result = ValidateSelection(out message);

      switch (result)
      {
        case ValidationResult.OK:
          break;
        case ValidationResult.Warning:

          // Answering Yes abandons the command; answering No continues on to show the panel.
          if (VceMessageBox.Show(message, StrongTable.MobileMappingRegisterRuns_Caption, MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            return;
          }

          break;
        case ValidationResult.Error:

          VceMessageBox.ShowError(message);

          return;
        default:
          // Any enum value not handled above raises an exception instead of showing the panel.
          throw new ArgumentOutOfRangeException();
      }

      if (registrationUI == null)
      {
        registrationUI = new RegisterMissionToControlPointsCmdUI(this);
      }

      ShowCommand();
    }

    public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase tool, UIProject currentProject)
    {
      var missionMember = RegisterScansCmdUI.GetSelectedMissionMember();
      // These are the same two types that CreateRegistrationInput resolves into an input
      // trajectory.
      var enabled = missionMember is Brimeto.Vce.Data.MobileMapping.MobileMappingMission || missionMember is Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion;

      tool.SharedProps.Enabled = enabled;
    }

    public override Feature[] LicenseCodes
    {
      // The command is licensed under the CloudService feature alone.
      get { return new[] { Feature.CloudService }; }
    }
  }
}
