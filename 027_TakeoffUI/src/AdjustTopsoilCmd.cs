/*
 * Defines a takeoff command that creates its topsoil-adjustment panel on first execution and shows
 * it, exposing that panel as the command's UI. Its name and caption come from resources looked up
 * by the command key. Its toolbar tool is enabled only while a project is open. Tool clicks are
 * passed on to the panel, so Execute must run before any click arrives.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Vce.Base;
using Brimeto.Vce.GraphicsEngine2D.Interfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

using IExecuteCommandProcessor = Brimeto.Sdk.UI.IExecuteCommandProcessor;

namespace Takeoff.UI
{
    [Command]
    [System.Runtime.InteropServices.Guid("58155015-2b48-11de-a882-001c231647e0")]

    public class AdjustTopsoilCmd : CommandBase, ILicense, ICommandIconExtension
    {
        /// <summary>
        /// Shared by Key and the static RunThisCmd, so both resolve the same command and resource
        /// names.
        /// </summary>
        private static String m_sCommandKey = "AdjustTopsoilCmd";

        private AdjustTopsoilUI m_oUI;

        public AdjustTopsoilCmd()
        {
            IsExclusive = true;
        }

        public override String Key
        {
            get { return m_sCommandKey; }
        }

        public override String CommandName
        {
            // The resource key is the command key plus a suffix, e.g.
            // "AdjustTopsoilCmd.Command.Name".
            get { return AssemblyContext.GetResourceString(Key + ".Command.Name"); }
        }

        public override String Caption
        {
            get { return AssemblyContext.GetResourceString(Key + ".Command.Caption"); }
        }

        public override String Category
        {
            get { return ToolCategoryStrings.Takeoff; }
        }

        public override String HelpTopic
        {
            get { return "Command.Takeoffs.AdjustTopsoilCmd"; }
        }

        public override ContainerControl CommandUI
        {
            get { return m_oUI; }
        }

        /// <summary>
        /// Runs the command by key through the shared command processor instead of calling Execute
        /// on an instance.
        /// </summary>
        public static void RunThisCmd()
        {
            ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(m_sCommandKey, new object[] { });
        }

        public override void Execute(params object[] Parameters)
        {
            // The panel is built once and reused, so later executions only show it again and keep
            // its state.
            if (m_oUI == null)
            {
                m_oUI = new AdjustTopsoilUI(this);
            }
            ShowCommand();
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return GetCommandImage("monotruck.png", false); }
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // A null current project disables the tool.
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            m_oUI.ToolClick(e);
        }

        public override Feature[] LicenseCodes
        {
            get { return new Feature[] { (Feature)11 };  }
        }
    }
}
