/*
 * Offers one color mode as a separate command: executing it runs RenderPointCloudSwitchCmd with
 * the integer 2, which that command casts to ColorMode, stores as the render-mode option and
 * applies. The switch command also creates instances of this class for the ColorMode.Intensity
 * case, only to copy their icons, tooltip and short caption onto its own button. Changing the
 * images or texts here therefore also changes how the switch looks in that mode. The tool is
 * enabled only while a project is open.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command]
    [Guid("030CF206-8D9A-4403-B7F4-85F638978BB6")]
    public class RenderPointCloudsByIntensityCmd : CommandBase, ICommandIconExtension, ILicense
    {
        public override string Key
        {
            get { return "RenderPointCloudsByIntensityCmd"; }
        }

        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(Key + ".Caption", true); }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Hidden; }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + ".CommandName", true); }
        }

        /// <summary>
        /// Because this is a sizable icon, we need to handle the getting of the images
        /// in our implementation.
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
            }
        }

        public override string HelpTopic
        {
            get { return "Commands.Tools.Scanning.RenderPointCloudsByIntensityCmd"; }
        }


        public override void Execute(params object[] Parameters)
        {
            // The switch command treats a single int argument as the mode to save and apply, then
            // updates its own button from that mode.
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("RenderPointCloudSwitchCmd", false, 2);
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null)
                Tool.SharedProps.Enabled = true;
            else
                Tool.SharedProps.Enabled = false;
        }

        /// <summary>
        /// This returns false even though Category is ToolCategoryStrings.Hidden; the two are
        /// separate properties.
        /// </summary>
        public override bool Hidden
        {
            get
            {
                return false;
            }
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // Requires the same ScanTools feature as the switch command it runs.
                return new Feature[] { Feature.ScanTools };
            }
        }
    }
}
