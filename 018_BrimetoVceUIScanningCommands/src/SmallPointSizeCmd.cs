/*
 * A hidden toolbar command that sets the point-cloud point size to index 0. It does not change the
 * setting itself; it runs the switch point size command through the office command processor with
 * that integer as its only parameter, and it is enabled only while a project is open.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using BrimetoOffice = Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command, Guid("BF8988C8-6585-481F-ACD4-D1FEB4688725")]
    public class SmallPointSizeCmd : CommandBase, ICommandIconExtension, ILicense
    {
        public override string Key { get { return ToolNames.SmallPointSizeCmd; } }

        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(Key + "_Caption", true); }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Hidden; }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + "_CommandName", true); }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
        }

        public override void Execute(params object[] Parameters)
        {
            // The integer 0 takes the switch command's int branch. There it passes the upper range
            // check, and it is stored and saved to options only when the current size is not
            // already 0.
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(ToolNames.SwitchPointSizeCmd, false, new Object[] { 0 });
        }

        /// <summary>
        /// With no project loaded the tool is disabled, so the size can only be changed while a
        /// project is open.
        /// </summary>
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null)
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        public override bool Hidden
        {
            get { return true; }
        }
        public override Feature[] LicenseCodes => new[]{Feature.None};
    }
}
