/*
 * Defines a toolbar command that opens a panel for computing region volumes, found by a fixed key
 * and GUID. Its caption and command name are resource strings built from that key, and the tool is
 * enabled only while a project is open.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

#nullable disable
namespace Takeoff.UI
{
  [CommandAttribute]
  [Guid("5815502a-2b48-11de-a882-001c231647e0")]
  public class ComputeRegionVolume : 
    CommandBase,
    ICommandIconExtension,
    Brimeto.Vce.License.ILicense
  {
    /// <summary>
    /// The key is the prefix of the "_Caption" and "_CommandName" resource names, so changing it
    /// needs matching resource entries.
    /// </summary>
    private static string commandKey = "OclCd";
    /// <summary>
    /// Stays null until Execute runs, so CommandUI returns null before the first run.
    /// </summary>
    private ComputeRegionVolumeUI commandUI;

    public ComputeRegionVolume()
    {
    }

    public override string Key => ComputeRegionVolume.commandKey;

    public override string HelpTopic => "Takeoff_Compute_Cut_Disturbed_Areas.htm";

    public override string Caption
    {
      get => AssemblyContext.GetResourceString(this.Key + "_Caption", true);
    }

    public override string Category => ToolCategoryStrings.Takeoff;

    public override string CommandName
    {
      get => AssemblyContext.GetResourceString(this.Key + "_CommandName", true);
    }

    public override IRasterBitmap ImageSmall => this.GetCommandImage("CutRegion.png", true);

    public override ContainerControl CommandUI => this.commandUI;

    public override void Execute(params object[] Parameters)
    {
      // Each run builds a new panel, replacing any earlier one, before ShowCommand displays it.
      this.commandUI = new ComputeRegionVolumeUI(this);
      this.ShowCommand();
    }

    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
      Tool.SharedProps.Enabled = CurrentProject != null;
    }

    public override Brimeto.Vce.License.Feature[] LicenseCodes
    {
      // Each read returns a new one-element array asking only for the Takeoff feature.
      get => new Brimeto.Vce.License.Feature[1]{ Brimeto.Vce.License.Feature.Takeoff };
    }
  }
}
