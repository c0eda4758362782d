/*
 * A command that builds its UseExcessTopsoilUI page on the first Execute, then shows it through
 * the base command. RunThisCmd triggers the same command by sending its key to the office command
 * processor. The tool is enabled only while a project is open. Tool clicks go straight to the
 * page, so ToolClick relies on Execute having run first.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI;

[CommandAttribute]
[Guid("58155026-2b48-11de-a882-001c231647e0")]
public class UseExcessTopsoil : CommandBase, ILicense, ICommandIconExtension
{
    private UseExcessTopsoilUI m_page1;

    /// <summary>
    /// The braced GUID matches the Guid attribute and serves as the command key and the prefix for
    /// resource-string lookups.
    /// </summary>
    private static string kCmdKey = "{58155026-2b48-11de-a882-001c231647e0}";

    public override string HelpTopic => "";

    public override string Key => kCmdKey;

    public override string CommandName => base.CommandResourceManager.GetString(Key + ".commandName");

    public override string Caption => base.CommandResourceManager.GetString(Key + ".commandCaption");

    public override string Category => Brimeto.Sdk.UI.ToolCategoryStrings.Takeoff;

    public override ContainerControl CommandUI => m_page1;

    public static void RunThisCmd()
    {
        ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(kCmdKey, Array.Empty<object>());
    }

    public override void Execute(params object[] Parameters)
    {
        if (m_page1 == null)
        {
            m_page1 = new UseExcessTopsoilUI(this);
        }
        base.ShowCommand();
    }

    public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage("Brimeto.Vce.Commands.UseExcessTopsoil.png");

    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
        Tool.SharedProps.Enabled = CurrentProject != null;
    }

    public override void ToolClick(ToolClickEventArgs e)
    {
        m_page1.ToolClick(e);
    }

    /// <summary>
    /// The license feature is looked up under the same GUID string as kCmdKey.
    /// </summary>
    public override Feature[] LicenseCodes => new Feature[1]
    {
        CalculateSuperelevationInWorkFlowLicenseConstants.CommandKeyToLicenseKeyMap["{58155026-2b48-11de-a882-001c231647e0}"]
    };
}
