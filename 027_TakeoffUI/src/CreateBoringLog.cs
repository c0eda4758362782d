/*
 * Defines the "CreateBC" command, whose name and caption are read from resource strings keyed on
 * that value. Execute builds the CreateBoringLogUI control once, reuses it on later runs and then
 * shows the command; tool clicks are passed on to that control. The toolbar tool is enabled only
 * while a project is open, and the command is licensed under the Takeoff feature.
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

namespace Takeoff.UI
{
    [Command]
    [Guid("5815501b-2b48-11de-a882-001c231647e0")]
    public class CreateBoringLog : CommandBase, ILicense, ICommandIconExtension
    {
        public override string Key => s_bcKey;

        /// <summary>
        /// Resource lookup key is Key plus a suffix, for example "CreateBC_COMMAND_NAME".
        /// </summary>
        public override string CommandName => AssemblyContext.GetResourceString(Key + "_COMMAND_NAME");

        public override string Caption => AssemblyContext.GetResourceString(Key + "_COMMAND_CAPTION");

        public override string Category => ToolCategoryStrings.Takeoff;

        public override ContainerControl CommandUI => m_wpfControl;

        CreateBoringLogUI m_wpfControl;

        static string s_bcKey = "CreateBC";

        /// <summary>
        /// Goes through the command processor with the same key rather than calling Execute
        /// directly.
        /// </summary>
        public static void RunThisCmd()
        {
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(s_bcKey);
        }

        public override void Execute(params object[] Parameters)
        {
            // Only the first Execute creates the control; later calls reuse it and keep its state.
            if (m_wpfControl == null)
                m_wpfControl = new CreateBoringLogUI(this);

            ShowCommand();
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage("Takeoff", false);

        public override string HelpTopic => "grptkoffUtilities-vcBoringLog.html";

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // With no current project the tool is disabled.
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            // m_wpfControl is set only by Execute, so this expects Execute to have run first.
            m_wpfControl.ToolClick(e);
        }

        public override Feature[] LicenseCodes => new Feature[] { Feature.Takeoff };
    }
}
