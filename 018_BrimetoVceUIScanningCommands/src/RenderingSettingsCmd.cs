/*
 * Shows the rendering settings panel as an exclusive command. The panel is a
 * RenderingSettingsCmdUI that receives this command; it is created on the first Execute and kept
 * in a field. Until then CommandUI returns null, and after that every run shows the same panel
 * object. The tool is enabled only while a project is open, and the command is tied to the
 * ScanTools license feature.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Client;

using Brimeto.Vce.UI.UIManager;

using Brimeto.Sdk.UI;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;

namespace Brimeto.Vce.UI.ScanningCommands
{

    [Command]
    [Guid("96D2F2CA-A81F-4540-81E7-E9D8C034FCC9")]
    public class RenderingSettingsCmd : CommandBase, ICommandIconExtension, ILicense
    {
        //Los atributos de la clase. 
        private RenderingSettingsCmdUI m_RenderingSettingsUI = null;

        //Constructor de la clase.
        public RenderingSettingsCmd()
        {
            // Mark this command as exclusive.
            this.IsExclusive = true;
        }

        /// <summary>
        /// Returns null until the first Execute creates the panel, so callers reading this earlier
        /// get no control.
        /// </summary>
        public override ContainerControl CommandUI
        {
            get
            {
                return m_RenderingSettingsUI;
            }
        }

        public override string Key
        {
            get
            {
                return "RenderingSettingsCmd";
            }
        }

        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(
                    Key + ".Caption", true);
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Hidden;
            }
        }

        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(
                    Key + ".CommandName", true);
            }
        }

        // Because this is a sizable icon, we need to handle the getting of the images
        // in our implementation.
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                // The icon set name is read on every get, so the small image follows the icon set
                // in use when it is asked for.
                return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
            }
        }

        //Method to execute the RenderingSettingsCmd command.
        public override void Execute(params object[] Parameters)
        {
            // The panel is built only once per command instance and reused, so later runs show the
            // same object instead of a new one.
            if (m_RenderingSettingsUI == null)
            {
                // The panel is given this command so that it can refer back to it.
                m_RenderingSettingsUI = new RenderingSettingsCmdUI(this);
            }

            // ShowCommand runs only after the field has been set, so CommandUI is never null at
            // that point.
            base.ShowCommand();
        }

        //Method to execute the UpdateTool command.
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            // The settings tool can be used only while a project is open.
            if (CurrentProject != null)
                Tool.SharedProps.Enabled = true;
            else
                Tool.SharedProps.Enabled = false;
        }

        public override string HelpTopic
        {
            get
            {
                return "Commands.Tools.Scanning.RenderingSettingsCmd";
            }
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                return new Feature[] { Feature.ScanTools };
            }
        }
    }

}
