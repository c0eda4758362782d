/*
 * Defines a toolbar command whose name and caption are looked up from resources by its key, and
 * which needs the MachineControlFramework license feature. Running it creates its panel on the
 * first run, reuses that same panel on later runs, and shows it. Tool clicks are passed on to the
 * panel, and the tool is enabled only while a project is open.
 */
using System;
using System.Windows.Forms;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;

using InfragisticsToolbars = global::Infragistics.Win.UltraWinToolbars;

namespace Takeoff.UI
{
  [System.Runtime.InteropServices.Guid("58155013-2b48-11de-a882-001c231647e0")]
  [CommandAttribute]
  public class ElevateContoursByCrossing : CommandBase, ILicense, ICommandIconExtension

  {
    public override string HelpTopic
    {

      get { return @"Help\Tasks\Surfaces - editing existing contours.htm"; }
    }

    public ElevateContoursByCrossing() { }

    /// <summary>
    /// Stays null until the first Execute, so CommandUI returns null before then.
    /// </summary>
    private ElevateContoursByCrossingUI ElBOSMCrossUI;

    public override string Key
    {
      get
      {
        return key;
      }
    }

    public override string CommandName
    {
      // The lookup key is Key plus a suffix, for example
      // "ElevateContoursByCrossing_DOCKEY_COMMANDNAME".
      get { return AssemblyContext.GetResourceString(Key + "_COMMANDNAME", false); }
    }

    public override string Caption
    {
      get { return AssemblyContext.GetResourceString(Key + "_CAPTION", false); }
    }

    public override string Category
    {
      get { return ToolCategoryStrings.DataPrep; }
    }

    public override ContainerControl CommandUI
    {
      get { return ElBOSMCrossUI; }
    }
    
        /// <summary>
        /// Sends this command's key to the office command processor with an empty parameter array.
        /// </summary>
        public static void RunThisCmd()
    {
      ((Brimeto.Sdk.UI.IExecuteCommandProcessor)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(key, new object[0]);
    }

    public override void Execute(params object[] Parameters)
    {
      // Creating the panel only once keeps a single instance across repeated runs.
      if (ElBOSMCrossUI == null)
      {
        ElBOSMCrossUI = new ElevateContoursByCrossingUI(this);
      }
      this.ShowCommand();
    }

    public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
    {
      get { return base.GetCommandImage("ElevateContoursByCrossing.ico"); }
    }

    public override void UpdateTool(InfragisticsToolbars.ToolBase Tool, UIProject CurrentProject)
    {
      Tool.SharedProps.Enabled = CurrentProject != null;
    }

    public override void ToolClick(InfragisticsToolbars.ToolClickEventArgs e)
    {
      // Needs Execute to have created the panel first.
      ElBOSMCrossUI.ToolClick(e);
    }

    public override Feature[] LicenseCodes
    {
      get
      {
        return new Feature[] { Feature.MachineControlFramework };
      }
    }
    /// <summary>
    /// Shared by the static RunThisCmd and the instance Key property.
    /// </summary>
    private static string key = "ElevateContoursByCrossing_DOCKEY";
  }
}
