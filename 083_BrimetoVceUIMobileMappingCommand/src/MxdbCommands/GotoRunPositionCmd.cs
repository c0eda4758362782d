/*
 * Defines the toolbar command that opens the go-to-run-position panel. Execute builds a new
 * GotoRunPositionCmdUI around this command, stores it as the CommandUI, and then asks the base
 * class to show it. UpdateTool keeps the tool disabled until the current project's mobile mapping
 * container holds at least one MobileMappingMission.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Scanning.Contract.RawData.SensorData;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	[Command]
	[Guid("1016D8C6-F724-4C5E-8A98-C811F3E4409F")]
	public class GotoRunPositionCmd : CommandBase, ICommandIconExtension
	{
		/// <summary>
		/// Replaced on every Execute, so CommandUI returns whichever panel was created most
		/// recently, or null before the first run.
		/// </summary>
		private ContainerControl _ui;

		public override string CommandName
		{
			get { return StrongTable.GotoRunPositionCmd_CommandName; }
		}

		public override string Caption
		{
			get { return StrongTable.GotoRunPositionCmd_Caption; }
		}

		public override string HelpTopic { get { return "s_TMX_GoToRunPosition.htm"; } }

		public override string Key
		{
			get
			{
				return "GotoRunPositionCmd";
			}
		}

        public override string Category { get { return ""; } }

		public override IRasterBitmap ImageSmall
		{
			get
			{
				return GetCommandImage();
			}
		}


		public override ContainerControl CommandUI
		{
			get { return _ui; }
		}

		public override void Execute(params object[] Parameters)
		{
			// A subclass that inherits this command does nothing here, because only the exact
			// GotoRunPositionCmd type builds and shows the panel.
			if (GetType() != typeof (GotoRunPositionCmd))
			{
				return;
			}
			// The UI must exist before ShowCommand, since the base class shows the control
			// returned by CommandUI.
			_ui = new GotoRunPositionCmdUI(this);
			ShowCommand();
		}

		/// <summary>
		/// This reads the office's current project rather than the CurrentProject argument.
		/// </summary>
		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			if (BrimetoOffice.TheOffice.CurrentProject == null)
			{
				Tool.SharedProps.Enabled = false;
				return;
			}
			if (!MobileMappingContainer.GetUniqueInstance(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject)
			                           .OfType<MobileMappingMission>().Any())
			{
				Tool.SharedProps.Enabled = false;
				return;
			}

			Tool.SharedProps.Enabled = true;
		}
	}
}
