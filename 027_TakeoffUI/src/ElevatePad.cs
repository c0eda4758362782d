/*
 * Defines a licensed toolbar command that shows an ElevatePadUI panel. Execute builds the panel on
 * first run and reuses it afterwards, and ToolClick forwards toolbar clicks to that same panel, so
 * ToolClick depends on Execute having run first. The static key drives the resource lookups for
 * the command name and caption. RunThisCmd starts the command through the office command processor
 * by that key.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Wpf;

namespace Takeoff.UI
{


    [Brimeto.Vce.UI.UIManager.Command]
    [Guid("5815500a-2b48-11de-a882-001c231647e0")]
    public class ElevatePad : CommandBase, Brimeto.Vce.License.ILicense, ICommandIconExtension
    {
        private ElevatePadUI ui;
        /// <summary>
        /// K is static so RunThisCmd can use it without an instance; it also prefixes resource
        /// names, for example K + "_Caption".
        /// </summary>
        private static string K = "Brimeto.TBCAB.Cmd.ElevatePad";
        public override string HelpTopic => "";

        public override string Key => K;

        public override string CommandName => AssemblyContext.GetResourceString(Key + "_CommandName");

        public override string Caption => AssemblyContext.GetResourceString(Key + "_Caption");

        public override string Category => ToolCategoryStrings.DataPrep;

        public override System.Windows.Forms.ContainerControl CommandUI => ui;





        public static void RunThisCmd()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(K);
        }

        public override void Execute(params object[] Parameters)
        {
            // The panel is built once and kept in the field, so later runs show the same instance.
            if (ui == null)
                ui = new ElevatePadUI(this);
            ShowCommand();
        }

        public override IRasterBitmap ImageSmall
        {
            get
            {

                return GetCommandImage("TB_CAB_ELEVATE_PAD_LARGE", true);
            }
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            // The object cast makes this a plain reference null check, bypassing any == overload
            // on UIProject, so the tool is enabled only while a project is open.
            Tool.SharedProps.Enabled = (object)CurrentProject != null;
        }

        public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            ui.ToolClick(e);
        }
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // Each read returns a new array holding one feature.
                return new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.TIPS_COPRO_LICENSE };
            }
        }
    }

}
