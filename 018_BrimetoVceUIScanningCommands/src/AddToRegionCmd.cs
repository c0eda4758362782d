/*
 * Registers the scanning-tool command keyed "Region_Add", which opens the add-to-region panel and
 * is enabled only while a project is open. The caption and command name are resource strings built
 * from the key plus a suffix, the small icon comes from the current icon set, and the command
 * needs only the Base license feature.
 */
using System;
using Brimeto.Sdk;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command]
    [System.Runtime.InteropServices.Guid("7721892E-A743-4372-84ee-B76149837A83")]
    public class AddToRegionCmd : ScanningCommand, ICommandIconExtension, ILicense
    {
		private AddToRegionCmdUI theCmdUI;

		public AddToRegionCmd()
		{
            // Set in the constructor so the command is marked exclusive before any Execute call.
            base.IsExclusive = true;
		}

		public override System.Windows.Forms.ContainerControl CommandUI
        {
			get
			{
				return theCmdUI;
			}
		}

		public override String Key
		{
			get
			{
				return "Region_Add";
			}
		}

		public override String Caption
		{
			get
			{
				// Looks up the resource "Region_Add_caption"; CommandName uses the same key with
				// "_commandname".
				return AssemblyContext.GetResourceString(this.Key + "_caption", true);
			}
		}

		public override String Category
		{
			get
			{
				return ToolCategoryStrings.Tools;
			}
		}

		public override String CommandName
		{
			get
			{
				return AssemblyContext.GetResourceString(this.Key + "_commandname", true);
			}
		}

		public override string HelpTopic
		{
			get
			{
				return "Add_to_Region.htm";
			}
		}

		public override IRasterBitmap ImageSmall
        {
			get
			{
			    return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small);
			}
		}

		public override void Execute(params Object[] Parameters)
        {
			// The panel is created on the first Execute and reused afterwards, so CommandUI
			// returns null until the command has run once.
			if (theCmdUI == null)
            {
				theCmdUI = new AddToRegionCmdUI(this);
			}
            ShowCommand();
		}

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

		public override Brimeto.Vce.License.Feature[] LicenseCodes
		{
			get
			{
				return new Brimeto.Vce.License.Feature[1] { Brimeto.Vce.License.Feature.Base };
			}
		}
    }
}
