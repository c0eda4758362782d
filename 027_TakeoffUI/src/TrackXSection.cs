/*
 * Defines a toolbar command, identified by a fixed key, that shows a lazily created
 * TrackXSectionUI control. The command name and caption are derived from that key, the tool is
 * enabled only while a project is open, and tool clicks are handed on to the control. The command
 * is tied to the Sdk license feature.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk;

namespace Takeoff.UI
{
    [Command]
    [Guid("5815501f-2b48-11de-a882-001c231647e0")]
    public class TrackXSection : CommandBase, ILicense, ICommandIconExtension
    {
        private static string _key = "TrackXSection";
        /// <summary>
        /// Created on the first Execute and reused afterwards, so CommandUI and every later tool
        /// click use the same control instance.
        /// </summary>
        private TrackXSectionUI ctrUI = null;

        public override string HelpTopic
        {
            get { return ""; }
        }

        public override string Key
        {
            get { return _key; }
        }

        public override string CommandName
        {
            // CommandName and Caption append a suffix to Key, giving for example
            // "TrackXSectionCaption".
            get { return this.Key + "CommandName"; }
        }

        public override string Caption
        {
            get { return this.Key + "Caption"; }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.DataPrep;
            }
        }

        public override System.Windows.Forms.ContainerControl CommandUI
        {
            get { return ctrUI; }
        }

        /// <summary>
        /// Starts the command through the office command processor by its key instead of calling
        /// Execute directly.
        /// </summary>
        public static void RunThisCmd()
        {
            ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(_key);
        }

        public override void Execute(params object[] Parameters)
        {
            if (ctrUI == null)
            {
                ctrUI = new TrackXSectionUI(this);
            }

            this.ShowCommand();
        }

        public override IRasterBitmap ImageSmall => GetCommandImage("$/All/SampleTools/Heal/Resources/office_32.png");

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            // Relies on Execute having already created ctrUI.
            ctrUI.ToolClick(e);
        }

        public override Feature[] LicenseCodes
        {
            get { return new Feature[] { Feature.Sdk }; }
        }
    }
}
