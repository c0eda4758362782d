/*
 * Exposes a toolbar command that opens a spot elevation panel, enabled only while a project is
 * open and licensed under the Takeoff feature. Execute builds the panel once and reuses it on
 * later runs; tool clicks are forwarded to that panel, so Execute must run before ToolClick.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Services;

namespace Takeoff.UI
{
	[Command]
	[Guid("58155017-2b48-11de-a882-001c231647e0")]
	public class SpotElevation : CommandBase, ILicense, ICommandIconExtension
	{
		/// <summary>
		/// Shared key used both for lookup in the command processor and as the prefix of resource
		/// keys, e.g. "SpotElevationCommand.Caption".
		/// </summary>
		private static string command = "SpotElevationCommand";

		private SpotElevationUI spotElevationUI;

		public override string Key => command;

		public override string CommandName => AssemblyContext.GetResourceString(Key + ".Command");

		public override string Caption => AssemblyContext.GetResourceString(Key + ".Caption");

		public override string Category => ToolCategoryStrings.DataPrep;

		public override ContainerControl CommandUI => spotElevationUI;

		/// <summary>
		/// Runs the command through the application's command processor by its key rather than
		/// calling Execute directly.
		/// </summary>
		public static void RunThisCmd()
		{
			((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(command);
		}

		public override void Execute(params object[] Parameters)
		{
			if (spotElevationUI == null)
			{
				spotElevationUI = new SpotElevationUI(this);
			}
			base.ShowCommand();
		}

		public override IRasterBitmap ImageSmall => GetCommandImage("SpotElevationCommand.Caption");

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			Tool.SharedProps.Enabled = CurrentProject != null;
		}

		public override string HelpTopic => "Takeoff_Cmd_SpotElevation.htm";

		public override void ToolClick(ToolClickEventArgs e)
		{
			spotElevationUI.ToolClick(e);
		}

		public override Feature[] LicenseCodes => new Feature[1] { Feature.Takeoff };
	}
}
