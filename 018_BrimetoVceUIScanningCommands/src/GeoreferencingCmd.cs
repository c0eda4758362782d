/*
 * Provides an exclusive, licensed toolbar command for georeferencing scans. Its panel is built on
 * the first Execute and reused on every later call. The tool is enabled only while a project is
 * open. Clicks on the extra button that GeoreferencingCmdUI registers are passed on to the
 * importer command.
 */
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
  [Command]
  [Guid("DA0A8668-03C3-45DA-8EBB-44EBF63C7527")]
  public class GeoreferencingCmd : ScanningCommand, ICommandIconExtension, ILicense
  {
    /// <summary>
    /// Stays null until the first Execute, so CommandUI returns null before then.
    /// </summary>
    private GeoreferencingCmdUI geoRefCmdUI;

    public GeoreferencingCmd()
    {
      IsExclusive = true;
    }

    public override System.Windows.Forms.ContainerControl CommandUI
    {
      get { return geoRefCmdUI; }
    }

    public override string Key
    {
      get { return "VCECmdGeoreferencing"; }
    }

    public override string Caption
    {
      get { return StrongTypedStringTable.GeoreferencingCmd_Caption; }
    }

    public override string Category
    {
      get { return ToolCategoryStrings.Tools; }
    }

    public override string CommandName
    {
      get { return StrongTypedStringTable.GeoreferencingCmd_Command; }
    }

    public override Sdk.UserInterfaces.IRasterBitmap ImageSmall
    {
      get { return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
    }

    public override string HelpTopic
    {
      get { return "VCE.htm#Georeferencing_Project.htm"; }
    }

    public override void Execute(params object[] Parameters)
    {
      // The panel is built only once, so running the command again shows the same panel instance.
      if (geoRefCmdUI == null)
      {
        geoRefCmdUI = new GeoreferencingCmdUI(this);
      }

      ShowCommand();
    }

    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
      // The tool is enabled exactly when a project is open; with no project it stays disabled.
      if (CurrentProject != null)
      {
        Tool.SharedProps.Enabled = true;
      }
      else
      {
        Tool.SharedProps.Enabled = false;
      }
    }

    public override void ToolClick(ToolClickEventArgs e)
    {
      // The key Key + "VCE" (giving "VCECmdGeoreferencingVCE") matches the ButtonTool that
      // GeoreferencingCmdUI builds. A click on that button runs the importer, not georeferencing,
      // and other tool keys are ignored.
      if (((Infragistics.Win.UltraWinToolbars.ToolEventArgs)e).Tool.Key == this.Key + "VCE")
      {
        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(CmdImporter.KEY);
      }
    }

    #region ILicense Members

    public override Feature[] LicenseCodes
    {
      get
      {
        // Exactly one feature is required, the scanning registration feature.
        return new Feature[] { Feature.VCE_SCANNING_REGISTRATION };
      }
    }

    #endregion ILicense Members
  }
}
