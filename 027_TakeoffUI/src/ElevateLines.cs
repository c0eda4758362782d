/*
 * Defines a toolbar command, found through its Command attribute, that shows a panel for elevating
 * lines. It is identified by the key "ELEVATE_LINES", and its display name and caption are read
 * from resource strings built from that key. Execute creates the ElevateLinesUI panel on first use
 * and shows it, and CommandUI then hands the same panel to the host. Tool clicks are passed on to
 * that panel, so Execute must have run before them. The tool is enabled only while a project is
 * open, and it requires the COGO license feature.
 */
using System;

using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Properties;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Sdk.UserInterfaces;

using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

using Takeoff.Reports;

namespace Takeoff.UI
{
    [Command]
    [System.Runtime.InteropServices.Guid("58155009-2b48-11de-a882-001c231647e0")]
    public class ElevateLines : CommandBase, Brimeto.Vce.License.ILicense, Brimeto.Sdk.UI.ICommandIconExtension
    {
        #region Private Member Variables
        /// <summary>
        /// Shared by Key, by the resource lookups and by RunThisCmd, so all three use the same
        /// identifier.
        /// </summary>
        static private string ClassKey = "ELEVATE_LINES";
        /// <summary>
        /// Stays null until the first Execute and is reused after that, so CommandUI returns null
        /// before the command has run.
        /// </summary>
        private ElevateLinesUI mElevateLinesUI = null;
        #endregion

        #region Public Properties

        public override string HelpTopic
        {
            get
            {
                //No help
                return "";
            }
        }

        /// <summary>
        /// Key that is used to identify CommandBase inherited objects
        /// </summary>
        public override string Key
        {
            get
            {
                return ClassKey;
            }			
        }

        /// <summary>
        /// Name of the command component as displayed in the UI
        /// </summary>
        public override string CommandName
        {
			get
			{
				// For the key ELEVATE_LINES this looks up the resource named ELEVATE_LINES_NAME;
				// Caption appends "_CAPTION" in the same way.
				return AssemblyContext.GetResourceString(@Key + @"_NAME");
			}
		}
        
        /// <summary>
        /// Caption for use on button or menu item
        //// </summary>
        public override string Caption
        {
            get
            {
				return AssemblyContext.GetResourceString(@Key + @"_CAPTION");
            }
        }
        /// <summary>
        /// Category for use in the COMMAND MANAGER's tree
        //// </summary>
        public override string Category
        {
            get
            {
                return ToolCategoryStrings.DataPrep;
            }
        }

        /// <summary>
        /// UI to be displayed in the Brimeto Toolbar
        /// </summary>
        public override System.Windows.Forms.ContainerControl CommandUI
        {
            get
            {
                return mElevateLinesUI;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts the command by its key through the office's command processor instead of calling
        /// Execute on an instance.
        /// </summary>
        static public void RunThisCmd()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice theOffice = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice;

            Brimeto.Sdk.UI.IExecuteCommandProcessor CommandProcessor = (Brimeto.Sdk.UI.IExecuteCommandProcessor)theOffice.CommandProcessor;
            CommandProcessor.ExecuteCommand(ClassKey);

        }

        /// <summary>
        /// The main entry point to the plugin
        /// </summary>
        public override void Execute(params object[] Parameters)
        {

            // The panel is built only once, so later runs show the same panel instead of creating
            // another.
            if (this.mElevateLinesUI == null)
            {
                this.mElevateLinesUI = new ElevateLinesUI(this);
            }
            base.ShowCommand();
        }

        /// <summary>
        /// Small icon
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return this.GetCommandImage("Takeoff.UI.Resources.line_icon.bmp");
            }
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            // Disables the tool whenever no project is open.
            Tool.SharedProps.Enabled = (CurrentProject != null);

        }

        public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Relies on Execute having already created mElevateLinesUI.
            mElevateLinesUI.ToolClick(e);

        }

        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // Only the COGO feature is listed for this command.
                return new Brimeto.Vce.License.Feature[1] { Brimeto.Vce.License.Feature.COGO };
            }
        }

        #endregion

    } // class
}
