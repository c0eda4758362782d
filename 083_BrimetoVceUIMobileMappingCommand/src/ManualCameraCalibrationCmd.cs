/*
 * Starts manual camera calibration by handing off to another command, chosen by the current
 * project. If the MXDB calibration command can run, the export-to-calibration-data-engine command
 * is executed. Otherwise, if the Mx7 calibration command can run, that command is executed by its
 * key. If neither can run, nothing happens. Caption and name come from resource strings keyed by
 * Key, and the command requires the MobileMapping licence feature.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
  [Command, Guid("2117756D-741A-473B-9DC2-D3FE82E89699")]
  public class ManualCameraCalibrationCmd : CommandBase
  {
    public override string Key => "VCE_OFFICE_CMD_RUN_LAUNCH_MOBILE_CAL";

    /// <summary>
    /// The resource key is Key plus a suffix, here "VCE_OFFICE_CMD_RUN_LAUNCH_MOBILE_CAL_CAPTION".
    /// </summary>
    public override string Caption => AssemblyContext.GetResourceString(this.Key + "_CAPTION");

    public override string Category => ToolCategoryStrings.View;

    public override string CommandName => AssemblyContext.GetResourceString(this.Key + "_NAME");

    public override IRasterBitmap ImageSmall => this.GetCommandImage();

    public override string HelpTopic => "User_Manual.chm::/creating_adding/creating_adding_image_based_traj/mm_cam_cal3D_gf.htm";

    public override bool Hidden
    {
      get => false;
      set => base.Hidden = value;
    }

    public override void Execute(params object[] Parameters)
    {
      UIProject project = BrimetoOffice.TheOffice.CurrentProject;
      // The MXDB check comes first, so a project that passes both checks always takes the MXDB
      // path.
      if (ManualCameraCalibrationMxdbCmd.CanBeExecuted(project))
        ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("VCE_OFFICE_CMD_EXPORT_TO_CALIBRATIONDATA_ENGINE");
      else if (ManualCameraCalibrationMx7Cmd.CanBeExecuted(project))
        ((IExecuteCommandProcessor) BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(ManualCameraCalibrationMx7Cmd.CommandKey);
    }

    /// <summary>
    /// Each read returns a new one-element array.
    /// </summary>
    public override Brimeto.Vce.License.Feature[] LicenseCodes => new Brimeto.Vce.License.Feature[1]
    {
      Brimeto.Vce.License.Feature.MobileMapping
    };
  }
}
