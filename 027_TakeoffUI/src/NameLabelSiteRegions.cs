using System;
using System.Windows.Forms;

using Brimeto.Sdk.Core;
using Brimeto.Sdk.UnitsPresentation;
using Brimeto.Sdk.Properties;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.Model;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Sdk.DiskIO;
using Brimeto.Vce.UI.WPF;
using Takeoff.UI.ListLayoutControls;
using Brimeto.Vce.UI.Controls.PropertyGrid;

namespace Takeoff.UI
{
    [Command,System.Runtime.InteropServices.Guid("58155029-2b48-11de-a882-001c231647e0")]
    public class NameLabelSiteRegions : CommandBase, Brimeto.Vce.License.ILicense, Brimeto.Sdk.UI.ICommandIconExtension
    {

        public override string HelpTopic
        {
            get
            {
                return "SiteRegions.htm";
            }
        }

        public override string Key
        {
            get
            {
                return moKey;
            }
        }


        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + ".COMMANDNAME");
            }
        }

        public override string Caption
        {
            get
            {
                string result;

                result = AssemblyContext.GetResourceString(this.Key + ".CAPTION");

                return result;
            }
        }



        /// <summary>
        /// lets the VCE system know what type of tool this is
        /// </summary>
        /// <returns>Returns whether this is context (document, point etc.), edit (edit tools at the point level) or tool (everything else) or other.</returns>
        public override string Category
        {
            get { return Brimeto.Sdk.UI.ToolCategoryStrings.Takeoff; }
        }



        private static string moKey = "{58155029-2B48-11DE-A882-001C231647E0}";

        private NameLabelSiteRegionsUI m_ui;


        public override ContainerControl CommandUI
        {
            get
            {
                return m_ui;
            }
        }


        public static void RunThisCmd()
        {
            ((Brimeto.Sdk.UI.IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(moKey, new object[0]);
        }


        public override void Execute(params object[] Parameters)
        {
            if (m_ui == null)
            {
                m_ui = new NameLabelSiteRegionsUI(this);

            }

            ShowCommand();

        }


        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage("SiteIcon.ico");
            }
        }




        /// <summary>
        /// when the user goes to another object the system will call this function 
        /// to update its state. The tool is enabled only while a project is open.
        /// </summary>
        /// <param name="Tool">The toolbar tool that correponds to this command.</param>
        /// <param name="CurrentProject">The UI Project</param>
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }

        /// <summary>
        /// This is called when the user clicks the tool. 
        /// </summary>
        /// <param name="e">The event arguments for this event</param>
        public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            m_ui.ToolClick(e);
        }


        /// <summary>
        /// This function lets the system know what license codes this tool belongs to. The system
        /// used these values to decide if this command should be enabled.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return new Brimeto.Vce.License.Feature[1] { Brimeto.Vce.License.Feature.TOPSTEEL_3D };
            }
        }


    }
}
