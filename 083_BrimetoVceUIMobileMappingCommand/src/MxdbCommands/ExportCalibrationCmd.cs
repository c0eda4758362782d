using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using System.Runtime.InteropServices;
using System.Linq;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.MobileMapping.CalibrationJson;
// The host version these files were written for has the command attribute in Brimeto.Vce.UI.Interfaces.
using CommandAttribute = Brimeto.Vce.UI.UIManager.CommandAttribute;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
  /// <summary>
  /// Sample / prototype command for exporting the current project's mobile mapping mission calibration to a .json file
  /// to be read into another project
  /// </summary>
  [CommandAttribute]
  [Guid("8A278DF3-4C2A-450B-BCF7-B35A80D500AA")]
  public class ExportCalibrationCmd : CommandBase,
    ICommandIconExtension,
    Brimeto.Vce.License.ILicense
  {
    private const string DefaultCalibrationFileName = "extcal.json";

    /// <summary>
    /// The unique string used to identify the command.
    /// </summary>
    public override string Key
    {
      get { return "ExportCalibrationCmd"; }
    }

    /// <summary>
    /// The name of the command as it appears in the user interface.
    /// </summary>
    public override string CommandName
    {
      get
      {
        return AssemblyContext.GetResourceString(Key + COMMAND_NAME, true);
      }
    }

    /// <summary>
    /// The text for the button caption.
    /// </summary>
    public override string Caption
    {
      get
      {
        return AssemblyContext.GetResourceString(Key + CAPTION, true);
      }
    }

    /// <summary>
    /// The category of the command.
    /// </summary>
    public override string Category
    {
      get
      {
        return ToolCategoryStrings.Tools;
      }
    }

    /// <summary>
    /// The small icon for this command.
    /// It must be 16x16 and have an alpha channel in order for translucent background.
    /// </summary>
    public override IRasterBitmap ImageSmall
    {
      get { return GetCommandImage(null, false); }
    }

    /// <summary>
    /// The help topic key for this command
    /// </summary>
    public override string HelpTopic
    {
      get
      {
        return "ExportCalibration_Overview";
      }
    }

    /// <summary>
    /// Show messages, force the user to accept or reject,
    /// and then call appropriate modules to update data.
    /// </summary>
    ///<param name="parameters">Not used</param>
    public override void Execute(params object[] parameters)
    {
      IMobileMappingMissionMember member = GetMission<IMobileMappingMissionMember>();
      MobileMappingMission mission = member != null ? member.ContainingMission : null;
      string jsonFileName = GetLocalDefaultCalibrationFileName(mission);

      if (string.IsNullOrEmpty(jsonFileName))
      {
        jsonFileName = LocateDefaultCalibration();
      }

      if (string.IsNullOrEmpty(jsonFileName))
      {
        VceMessageBox.ShowError(StrongTable.ExportCalibration_CouldNotLocateDefaultCalibration);
        return;
      }

      SaveFileDialog ofd = new SaveFileDialog()
      {
        Filter = StrongTable.JsonFiles,
        FileName = DefaultCalibrationFileName,
        Title = StringTable.MobileMappingExportCalibration_Caption
      };

      if (ofd.ShowDialog() == DialogResult.OK)
      {
        ExportCalibration(mission, jsonFileName, ofd.FileName);
      }
    }

    /// <summary>
    /// Update the toolbar's UI.
    /// </summary>
    /// <param name="tool">The current toolbar tool.</param>
    /// <param name="currentProject">The current VCE project.</param>
    public override void UpdateTool(ToolBase tool, UIManager.UIProject currentProject)
    {
      Tool.SharedProps.Enabled = currentProject != null &&  GetMission<IMobileMappingMissionMember>() != null;
    }

    /// <summary>
    /// License codes associated with this command.
    /// </summary>
    public override Vce.License.Feature[] LicenseCodes
    {
      get { return new[] { Vce.License.Feature.CALIBRATION_CHECK_MODULE }; }
    }

    /// <summary>
    /// Get the first selected member of the given type in the current project
    /// </summary>
    /// <returns>The first selected member of the given type</returns>
    private T GetMission<T>()
    {
      IEnumerable<IProjectMember> selectedMembers = GlobalSelection.SelectedMembers(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
      return selectedMembers.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// Gets the name of the calibration file used within the CalibrationManager subdirectory within the root folder of the associated process data source.
    /// </summary>
    /// <param name="mission">The mission.</param>
    /// <returns>The path to the calibration file, or an empty string if it does not exist.</returns>
    private string GetLocalDefaultCalibrationFileName(MobileMappingMission mission)
    {
      if (!string.IsNullOrEmpty(mission.Name))
      {
        var container = Brimeto.Vce.Data.MobileMapping.MobileMappingContainer.GetUniqueInstance(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
        string directory = Path.GetDirectoryName(container.OriginalDataSources[mission.Name]);
        if (Directory.Exists(directory))
        {
          string calibrationFile = Path.Combine(directory, CalibrationConstants.CalibrationDirectoryName, CalibrationConstants.DefaultCalibrationFileName);
          if (File.Exists(calibrationFile))
          {
            return calibrationFile;
          }
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Allows the user to specify the path to a json file containing the default calibration.
    /// </summary>
    /// <returns>The path to the json file.</returns>
    private string LocateDefaultCalibration()
    {
      var ofd = new OpenFileDialog() { Filter = StrongTable.JsonFiles, Title = StrongTable.ExportCalibration_LocateDefaultCalibration, Multiselect = false };
      if (ofd.ShowDialog() == DialogResult.OK)
      {
        return ofd.FileName;
      }

      return null;
    }

    /// <summary>
    /// Exports the calibration.
    /// </summary>
    /// <param name="mission">The mission containing calibration or from which calibration should be exported.</param>
    /// <param name="jsonFileName">The default json filename containing calibrations.</param>
    /// <param name="exportFileName">Name of the exported file.</param>
    private void ExportCalibration(MobileMappingMission mission, string jsonFileName, string exportFileName)
    {
      string error;
      CalibrationWriter cw = new CalibrationWriter(mission, jsonFileName);
      if (!cw.ExportCalibration(exportFileName, out error))
      {
        VceMessageBox.ShowError(error);
      }
    }      
  }
}
