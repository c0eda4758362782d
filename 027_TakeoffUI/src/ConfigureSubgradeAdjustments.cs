/*
 * Runs the subgrade adjustments command from the Takeoff toolbar, which is available only with the
 * corridor surfaces license and only while a project is open. Execute builds the command's UI on
 * first use, keeps it, and then shows it. RunThisCmd starts the same command by its key through
 * the office command processor. Tool clicks are passed on to that UI, and the name and caption are
 * looked up in resources built from the key.
 */
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using System;
using System.Windows.Forms;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Vce.License;
using Brimeto.Sdk.UI;
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.InteropServices;

namespace Takeoff.UI
{
    [Brimeto.Vce.UI.UIManager.Command]
    [Guid("58155028-2b48-11de-a882-001c231647e0")]
    public class ConfigureSubgradeAdjustments : CommandBase, ILicense, ICommandIconExtension
    {
        /// <summary>
        /// This one key is used by Key, by the resource lookups and by RunThisCmd, so renaming it
        /// changes all three.
        /// </summary>
        private static string CommandKey = "Adjustments";
        private ConfigureSubgradeAdjustmentsUI m_oCommandUI;
        public override string HelpTopic => string.Empty;
        public override string Key => CommandKey;
        /// <summary>
        /// Goes through the command processor by key with an empty parameter array instead of
        /// calling Execute on an instance.
        /// </summary>
        public static void RunThisCmd()
        {
            ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).
                ExecuteCommand(ConfigureSubgradeAdjustments.CommandKey, Array.Empty<object>());
        }
        /// <summary>
        /// The resource name is the key plus a suffix, for example "Adjustments.CommandName".
        /// </summary>
        public override string CommandName => AssemblyContext.GetResourceString(Key + ".CommandName");
        public override string Caption => AssemblyContext.GetResourceString(Key + ".Caption");
        public override string Category => ToolCategoryStrings.Takeoff;
        public override System.Windows.Forms.ContainerControl CommandUI => m_oCommandUI;
        public override void Execute(params object[] Parameters)
        {
            // The UI is created only on the first run and reused after that, so its state carries
            // over between runs.
            if (this.m_oCommandUI == null)
                this.m_oCommandUI = new ConfigureSubgradeAdjustmentsUI(this);
            ShowCommand();
        }
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage("ToolsSchedGrade.png", false);

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The tool stays disabled whenever no project is open.
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }
        public override void ToolClick(ToolClickEventArgs e)
        {
            // This relies on Execute having run first, because the UI field is only set there.
            m_oCommandUI.ToolClick(e);
        }
        public override Feature[] LicenseCodes => new Feature[1] { Feature.CorridorSurfaces };
    }
}
