/*
 * Command that opens a panel for clipping lines. On the first Execute it builds the panel, then
 * shows it on every call, and it forwards tool clicks to that panel. One key string drives its
 * resource lookups and lets the static RunThisCmd start it through the office command processor.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Takeoff.UI;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UI;
      

namespace Takeoff.UI
{
    [Guid("5815500b-2b48-11de-a882-001c231647e0"), Command()]
    public partial class ClipLines : CommandBase, ILicense, ICommandIconExtension
    {
        #region Override Method and Properties.
        public override string HelpTopic
        {
            get
            {
                return "";
            }
        }

        public override string Key
        {
            get
            {
                return _offCommandKey;
            }
        }

        public override string CommandName
        {
            get
            {
                // The resource name is the key plus a suffix, for example "ClipLinesCommandName".
                return AssemblyContext.GetResourceString(Key + "CommandName");
            }
        }

        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "Caption");
            }
        }

        public override string Category
        {
            get
            {
                return Brimeto.Sdk.UI.ToolCategoryStrings.DataPrep;
            }
        }

        public override ContainerControl CommandUI
        {
            get { return _ui; }
        }
        #endregion
        #region Private data members
        private ClipLinesUI _ui;
        /// <summary>
        /// Static so RunThisCmd can use it without an instance; the processor must find the command
        /// under this same string.
        /// </summary>
        private static string _offCommandKey = "ClipLines";
        #endregion

        public static void RunThisCmd()
        {
            ((IExecuteCommandProcessor)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(_offCommandKey);
        }

        public override void Execute(params object[] Parameters)
        {
            // The panel is built once and reused, so it keeps its state between runs.
            if (_ui == null)
            {
                _ui = new ClipLinesUI (this);
            }
            ShowCommand();
        }

        public override IRasterBitmap ImageSmall
        {
            get { return GetCommandImage("ClipLines.bmp"); }
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // A null project disables the tool.
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            // Relies on Execute having created the panel first.
            _ui.ToolClick(e);
        }

        public override Feature[] LicenseCodes
        {
            // A new two-element array is returned on each read.
            get { return new Feature[2] { Feature.BRIMETOBUILDINGSITEBASE, Feature.USERDEFINED1 }; }
        }
    }
}
