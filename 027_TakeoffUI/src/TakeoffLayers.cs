/*
 * Provides a command that shows a takeoff layers panel, creating it on the first Execute and
 * reusing it afterwards before the base class displays it. The toolbar tool is enabled only while
 * a project is open, and tool clicks go to the panel. Other code can start it by key through the
 * office command processor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.UI;
using Takeoff.UI.Properties;
using Takeoff.UIReports;
using Takeoff.UIReports.Properties;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
	[Command]
	[Guid("5815500d-2b48-11de-a882-001c231647e0")]
	public class TakeoffLayers : CommandBase, Brimeto.Vce.License.ILicense, ICommandIconExtension
	{
		/// <summary>
		/// Stays null until Execute first runs, then holds the same panel for later runs.
		/// </summary>
		private TakeoffLayersUI m_cmdTakeoffUI;

		public override string HelpTopic
		{
			get
			{
				// With the key shown this yields "TO TakeoffLayers".
				return $"TO {Key}";
			}
		}

		public override string Key => key;

		/// <summary>
		/// Resource names are the key plus a suffix, for example "TakeoffLayers.Command_Name".
		/// </summary>
		public override string CommandName => AssemblyContext.GetResourceString(Key + ".Command_Name");
		public override string Caption => AssemblyContext.GetResourceString(Key + ".Command_Text");

		public override string Category => ToolCategoryStrings.Takeoff;

		public override System.Windows.Forms.ContainerControl CommandUI => m_cmdTakeoffUI;

		/// <summary>
		/// Uses the static key, so callers need no instance, and passes no parameters.
		/// </summary>
		public static void RunThisCmd()
		{
			((IExecuteCommandProcessor)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(TakeoffLayers.key, new object[0]);
		}

		public override void Execute(params object[] Parameters)
		{
			if (m_cmdTakeoffUI == null)
			{
				m_cmdTakeoffUI = new TakeoffLayersUI(this);
			}
			base.ShowCommand();
		}

		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => base.GetCommandImage("TakeoffLayers_Small.Image");

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			Tool.SharedProps.Enabled = null != CurrentProject;
		}

		public override void ToolClick(ToolClickEventArgs e)
		{
			m_cmdTakeoffUI.ToolClick(e);
		}


		public override Brimeto.Vce.License.Feature[] LicenseCodes => new Brimeto.Vce.License.Feature[1]
		{
			Brimeto.Vce.License.Feature.ConceptualDesign
		};

		private static string key = "TakeoffLayers";
	}
}
