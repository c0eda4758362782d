using System;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Reports;
using Brimeto.Vce.UI.Controls;

// add a "using" statement for each interface your command implements
using IMenu = Brimeto.Vce.UI.Interfaces.IMenu;

using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudRegistrationEngine;
using Brimeto.Vce.License;

namespace Brimeto.Vce.UI.ScanningCommands
{
  /// <summary>
  /// This command's GUID is the same as the 'Guid' attribute in the 'Command' class.
  /// Only one object constructor is allowed per class.
  /// GUIDs are between one and three hyphen-delimited sets of numbers (ranging from 0-9 and A-F only).
  /// </summary>
  [Brimeto.Vce.UI.UIManager.Command]
  [System.Runtime.InteropServices.Guid("1D66EB7F-96F3-4A10-8486-DAD640A2A386")]
  public class ScanRegistrationEngineCmd : ScanningCommand, ICommandIconExtension, ILicense
  {
    private ScanRegistrationEngineCmdUI m_commandUI = null;

    /************************************************************************************************/
    // Commands must have a default constructor.
    public ScanRegistrationEngineCmd()
    {
      this.IsExclusive = true;
      bool enabled = (!((ILicenseServer)Server.TheServer).CanUseFeature(Feature.PointCloudWorkflowRegistration)
      && ((ILicenseServer)Server.TheServer).CanUseFeature(Feature.PointCloudRegistration));
      if (enabled &&
          BrimetoOffice.TheOffice.CurrentProject != null &&
          BrimetoOffice.TheOffice.CurrentProject.VceCoreProject != null)
      {
        bool l_AdvancedLicense = true;
        if (Data.Scanning.ScanningWorkflows.Try((Brimeto.Vce.Interfaces.Client.IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, out IPointCloudDatabase l_Database))
        {
          foreach (IPointCloudStation l_Station in l_Database.Stations)
            if (l_Station.CanApplyRegistration)
              if (l_Station.CanApplyRegistrationWithAdvancedLicenseOnly == false)
              {
                l_AdvancedLicense = false;
                break;
              }
        }
        else
        {
          l_Database = null;
        }
        if (!l_AdvancedLicense)
        {
          string l_Message = StrongTypedStringTable.ScanRegistration_License_Warning_Message;
          string l_Caption = StrongTypedStringTable.ScanRegistration_License_Warning_Caption;
          VceMessageBox.Show(l_Message, l_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
    }
    /************************************************************************************************/

    public override System.Windows.Forms.ContainerControl CommandUI
    {
      get
      {
        return m_commandUI;
      }
    }

    /// <summary>
    /// Gets a unique name of this command - used in toolbar serialization etc.
    /// <para/>new IDs will be needed on each command when this sample is used
    /// </summary>
    public override string Key
    {
      get
      {
        return "1D66EB7F-96F3-4A10-8486-DAD640A2A386";
      }
    }

    /// <summary>
    /// Gets the caption to display for this command.
    /// </summary>
    public override string Caption
    {
      get
      {
        return StrongTypedStringTable.ScanRegistrationEngineCmd_Caption;
      }
    }

    /// <summary>
    /// Gets The category in to which the command falls - as seen in the command manager, for example.
    /// </summary>
    public override string Category
    {
      get
      {
        return ToolCategoryStrings.Tools;
      }
    }

    /// <summary>
    /// Gets the display name of this command.
    /// </summary>
    public override string CommandName
    {
      get
      {
        return StrongTypedStringTable.ScanRegistrationEngineCmd_Command;
      }
    }

    public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
    {
      get
      {
        return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
      }
    }

    /// <summary>
    /// Gets the help topic associated with this command.
    /// </summary>
    public override string HelpTopic
    {
      get
      {
        return "";
      }
    }
    /// <summary>
    /// Processes the command and displays the command window.
    /// </summary>
    /// <param name="Parameters"></param>
    public override void Execute(params object[] Parameters)
    {
      if (m_commandUI == null)
      {
        m_commandUI = new ScanRegistrationEngineCmdUI(this);
      }

      ShowCommand();
    }

    /// <summary>
    /// Determines whether the command key is enabled or disabled.
    /// </summary>
    /// <param name="CurrentProject"></param>
    /// <param name="Tool"></param>
    public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, Brimeto.Vce.UI.UIManager.UIProject CurrentProject)
    {
      if (CurrentProject != null)
      {
        Tool.SharedProps.Enabled = Data.Scanning.ScanningWorkflows.Enabled((Brimeto.Vce.Interfaces.Client.IProject) CurrentProject.VceCoreProject);
      }
      else
      {
        Tool.SharedProps.Enabled = false;
      }
    }

    /// <summary>
    /// Handles what occurs when the command key is clicked.
    /// </summary>
    /// <param name="e"></param>
    public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      if (e.Tool.Key == Key + "_BUTTON_TOOL")
      {
        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("ScanRegistrationEngine.Command");
      }
    }

    /**************************************************************************************/
    /// <summary>
    /// Defines the licenses needed by this item in order to use it.
    /// </summary>
    public override Brimeto.Vce.License.Feature[] LicenseCodes
    {
      get
      {
        Feature[] l_features = new Feature[1];
        l_features[0] = Feature.PointCloudWorkflowRegistration;

        return l_features;
      }
    }
    /**************************************************************************************/
  }
}
