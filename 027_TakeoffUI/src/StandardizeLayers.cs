/*
 * Registers a takeoff command that opens a panel for standardizing layers. Execute builds one
 * StandardizeLayersUI bound to this command on first run, reuses it on later runs, and then shows
 * it. Toolbar clicks are forwarded to that panel. Names and captions are looked up from resource
 * keys built from the static key, and the tool is enabled only while a project is open.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Sdk.UI;
using Brimeto.Sdk;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
    /// <summary>
    /// This command is used to standardize layer
    /// </summary>
    [Command]
    [Guid("58155023-2b48-11de-a882-001c231647e0")]
    public class StandardizeLayers : CommandBase, ILicense, ICommandIconExtension
    {
        /// <summary>
        /// The key is static so RunThisCmd can use it without an instance. It is also the prefix
        /// for resource lookups, for example "TAKEOFF_STANDARDIZE_LAYERS_CMD_CAPTION".
        /// </summary>
        private static string m_Key = "TAKEOFF_STANDARDIZE_LAYERS";

        public override string Key
        {
            get { return m_Key; }
        }


        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + "_CMD"); }
        }


        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(Key + "_CMD_CAPTION"); }
        }


        public override string Category
        {
            get { return ToolCategoryStrings.DataPrep; }
        }



        /// <summary>
        /// This stays null until the first Execute, so CommandUI returns null before then.
        /// </summary>
        private StandardizeLayersUI m_StandardizeLayersUI = null;

        public override ContainerControl CommandUI
        {
            get { return m_StandardizeLayersUI; }
        }


        /// <summary>
        /// Starts the command through the office command processor by its key, not by calling
        /// Execute directly.
        /// </summary>
        public static void RunThisCmd()
        {
            ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(m_Key);
        }


        public override string HelpTopic
        {
            get { return "HTID_COMMAND_STANDARDIZE_LAYERS"; }
        }


        public override void Execute(params Object[] Parameters)
        {
            // The panel is created once and kept, so repeated runs show the same panel.
            if (m_StandardizeLayersUI == null)
            {
                m_StandardizeLayersUI = new StandardizeLayersUI(this);
            }

            ShowCommand();
        }


        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return GetCommandImage("OPTIONS_reference_files_16.png"); }
        }


        public override void UpdateTool(ToolBase Tool, Brimeto.Vce.UI.UIManager.UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }


        public override void ToolClick(ToolClickEventArgs e)
        {
            // The click goes to the panel created in Execute.
            m_StandardizeLayersUI.ToolClick(e);            
        }


        public override Feature[] LicenseCodes
        {
            get { return new Feature[] { Feature.Base, Feature.ConstructionTakeoff }; }
        }

    }
}
