/*
 * Registers a toolbar command for the Takeoff category that creates its IdentifySiteRegionsUI
 * panel on first execution, shows it, and passes later tool clicks to that panel. The tool is
 * enabled only when a current project is supplied, and the command is gated by the Takeoff license
 * feature.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
	[Brimeto.Vce.UI.UIManager.Command]
	[Guid("58155024-2b48-11de-a882-001c231647e0")]
	public class IdentifySiteRegions : CommandBase, ILicense, Brimeto.Sdk.UI.ICommandIconExtension
	{
		private static string m_Key = "";

		private IdentifySiteRegionsUI m_CommandUI;

		public IdentifySiteRegions()
		{
		}

		public override string HelpTopic
		{
			get { return ""; }
		}

		public override string Key
		{
			get { return m_Key; }
		}

		public override string CommandName
		{
			get { return AssemblyContext.GetResourceString(Key + "", true); }
		}

		public override string Caption
		{
			get { return AssemblyContext.GetResourceString(Key + "", true); }
		}

		public override string Category
		{
			get { return Brimeto.Sdk.UI.ToolCategoryStrings.Takeoff; }
		}

		public override ContainerControl CommandUI
		{
			get { return m_CommandUI; }
		}

		/// <summary>
		/// Runs the command through the office command processor by key, with no parameters, rather
		/// than calling Execute directly.
		/// </summary>
		public static void RunThisCmd()
		{
			((Brimeto.Sdk.UI.IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(m_Key, Array.Empty<object>());
		}

		public override void Execute(params object[] Parameters)
		{
			// The panel is created once and reused on later executions, so its state carries over
			// between runs.
			if (m_CommandUI == null)
				m_CommandUI = new IdentifySiteRegionsUI(this);
			base.ShowCommand();
		}

		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			get { return base.GetCommandImage("", false); }
		}

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			Tool.SharedProps.Enabled = CurrentProject != null;
		}

		public override void ToolClick(ToolClickEventArgs e)
		{
			// Execute must have run at least once before this, so that m_CommandUI exists.
			m_CommandUI.ToolClick(e);
		}

		public override Feature[] LicenseCodes
		{
			get { return new Feature[] { Feature.Takeoff }; }
		}
	}
}
