/*
 * Provides a command that shows an editing panel and passes that panel's toolbar clicks to it.
 * Execute creates one EditBoringLogUI on the first run, reuses it on later runs, and shows it
 * through the base class. The tool is enabled only while a project is open.
 */
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using System.Runtime.InteropServices;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Sdk.DiskIO;
using Brimeto.Sdk.UI.Commands;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.License;

namespace Takeoff.UI
{
	[System.Runtime.InteropServices.GuidAttribute("5815501c-2b48-11de-a882-001c231647e0")]
	[Command]
	public class EditBoringLog : Brimeto.Vce.UI.BaseCommands.CommandBase, ILicense, ICommandIconExtension
	{
		#region Attributes
		/// <summary>
		/// RunThisCmd passes this key to the command processor, and Key returns it, so the two
		/// always agree.
		/// </summary>
		private static string CommandAndToolKey = "EDITBORINGLOG";
		private EditBoringLogUI m_Edit;
		#endregion

		#region Properties
		public override string Key
		{
			get { return CommandAndToolKey; }
		}

		public override string CommandName
		{
			// The resource key is built from Key, giving EDITBORINGLOG_COMMAND_NAME here and
			// EDITBORINGLOG_CAPTION for Caption.
			get { return AssemblyContext.GetResourceString(Key + "_COMMAND_NAME"); }
		}

		public override string Caption
		{
			get { return AssemblyContext.GetResourceString(Key + "_CAPTION"); }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.Takeoff; }
		}

		public override System.Windows.Forms.ContainerControl CommandUI
		{
			get { return m_Edit; }
		}

		public static void RunThisCmd()
		{
			((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(CommandAndToolKey, new object[0]);
		}

		public override string HelpTopic => "EDIT_BORING_LOG_COMMAND_OPERATIONS";

		#endregion

		#region Overrides
		public override void Execute(params object[] Parameters)
		{
			if (m_Edit == null)
			{
				m_Edit = new EditBoringLogUI(this);
			}
			base.ShowCommand();
		}

		public override IRasterBitmap ImageSmall
		{
			//Retrieve the Small Image for this command.
			get { return GetCommandImage("ediboringlog_16_tool.png", false); }
		}

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			Tool.SharedProps.Enabled = (CurrentProject != null);
		}

		public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// This needs Execute to have run first, because m_Edit stays null until then.
			m_Edit.ToolClick(e);
		}

		#region ILicense Members

		/// <summary>
		/// TakeOffUI is the only license feature listed for this command.
		/// </summary>
		public override Feature[] LicenseCodes => new Feature[] { Feature.TakeOffUI };
		#endregion
		#endregion
	}
}
