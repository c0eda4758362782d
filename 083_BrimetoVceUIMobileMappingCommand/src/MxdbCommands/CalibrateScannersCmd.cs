using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Dialog;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Utilities.Adoplement;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
  /// <summary>
  /// A command to control calibration of Mms' scanners
  /// </summary>
  [CommandAttribute]
  [System.Runtime.InteropServices.Guid("996B979B-BAC9-4514-8904-B65B01260B77")]
  public class CalibrateScannersCmd : CommandBase, Brimeto.Sdk.UI.ICommandIconExtension
  {
    private CalibrateScannersCmdUI m_UI;

    /// <summary>
    /// Get the mobile mapping mission in the current project's root container
    /// </summary>
    /// <returns>A mobile mapping mission</returns>
    private MobileMappingMission GetMission()
    {
      IProject currentProject = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      IEnumerable<IProjectMember> selectedMembers = GlobalSelection.SelectedMembers(currentProject);
      return selectedMembers.OfType<MobileMappingMission>().FirstOrDefault();
    }

    /// <summary>
    /// Constructor initializes member variables and sets exclusivity (e.g. the calibrate scanners form cannot be closed without clicking Apply or Close)
    /// </summary>
    public CalibrateScannersCmd()
    {
      IsExclusive = true;
    }

    #region Overridden VCE Command methods

    /// <summary>
    /// Get the UI the command to be placed in the command line.
    /// </summary>
    public override ContainerControl CommandUI
    {
      get { return m_UI; }
    }

    /// <summary>
    /// The caption to appear in any menus or buttons.
    /// </summary>
    public override string Caption
    {
      get { return AssemblyContext.GetResourceString(Key + CAPTION, true); }
    }

    /// <summary>
    /// The category of the command.
    /// </summary>
    public override string Category
    {
      get { return Brimeto.Sdk.UI.ToolCategoryStrings.Hidden; }
    }

    /// <summary>
    /// The name of the command as it appears in the user interface.
    /// </summary>
    public override string CommandName
    {
      get { return AssemblyContext.GetResourceString(Key + COMMAND_NAME, true); }
    }

    /// <summary>
    /// The unique string used to identify the command.
    /// </summary>
    public override string Key
    {
      get { return "CalibrateScanners"; }
    }

    /// <summary>
    /// Every command MUST have this but IT MUST remain null rather than too large or too small
    /// </summary>
    public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
    {
      get { return null; }
    }

    /// <summary>
    /// Create the UI the first time through here and start the command
    /// </summary>
    /// <param name="Parameters">Not used.</param>
    public override void Execute(params object[] Parameters)
    {
      if (m_UI == null)
      {
        m_UI = new CalibrateScannersCmdUI(this);
      }

      ShowCommand();
    }

    /// <summary>
    /// Update the toolbar's UI.
    /// </summary>
    /// <param name="tool">The current toolbar.</param>
    /// <param name="currentProject">The current VCE project.</param>
    public override void UpdateTool(ToolBase tool, UIProject currentProject)
    {
      //Enable the tool if the active project is not null. 
      tool.SharedProps.Enabled = currentProject != null;
    }
    #endregion

    /// <summary>
    /// A function that waits for the processing of the calibration job from the trajectory quality check to be completed.
    /// After the job has completed, the results are loaded into the existing controls and a message box is shown that indicates that the job has completed.
    /// </summary>
    /// <param name="job">The related job that was processed.</param>
    internal void CalibrationJobCompleted(IMobileMappingJob job)
    {
      if (BrimetoOffice.TheOffice.MainWindow.Form.InvokeRequired)
      {
        BrimetoOffice.TheOffice.MainWindow.Form.Invoke(new Action(() => CalibrationJobCompleted(job)));
        return;
      }

      ScannerCalibrationProcessor calProcessor = job as ScannerCalibrationProcessor;

      if (calProcessor != null)
      {
        if (!m_UI.Visible)
        {
          DialogResult result = VceMessageBox.ShowQuestionYesNo(BrimetoOffice.TheOffice.MainWindow, StrongTable.CalibrateScanners_JobHasFinished, StrongTable.MobileMapping_JobFinished);

          if (result == DialogResult.Yes)
          {
            calProcessor.DiscardResults();
            return;
          }
        }
        if ((m_UI == null) || (m_UI.IsDisposed))
        {
          m_UI = new CalibrateScannersCmdUI(this);
        }

        ShowCommand();
        m_UI.LoadCalibrationResults(calProcessor);
      }
    }
  }
}
