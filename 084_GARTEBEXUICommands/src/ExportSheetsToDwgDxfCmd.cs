/*
 * Registers a tool command that shows an export-sheets panel and enables its toolbar button only
 * while a project is open. Execute builds the panel on its first call, reuses it on later calls,
 * and then shows it. Tool clicks are passed on to that panel, so they depend on Execute having run
 * at least once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.License;
using Brimeto.Vce.Services;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel.Converter;
using Brimeto.Vce.ViewModel.Interface;

namespace GARTEBEX.UI.Commands
{
	[Command]
	[Guid("E684B91B-2CE8-44EB-BB29-914D014BE853")]
	public class ExportSheetsToDwgDxfCmd : CommandBaseJapan, ICommandIconExtension, ILicense
	{
		/// <summary>
		/// Stays null until the first Execute; before that, CommandUI returns null and ToolClick
		/// has no panel to forward to.
		/// </summary>
		private ExportSheetsToDwgDxfCmdUI commandUI;

		public ExportSheetsToDwgDxfCmd()
		{
			IsExclusive = true;
		}

		protected override string NamedDestination
		{
			get { return  ""; }
		}

		public override string Key
		{
			get { return  ""; }
		}

		public override string CommandName
		{
			get { return StrongTypedStringTable.ExportSheetsToDwgDxf_CommandName; }
		}

		public override string Caption
		{
			get { return StrongTypedStringTable.ExportSheetsToDwgDxf_Caption; }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.Tools; }
		}

		public override ContainerControl CommandUI
		{
			get { return  commandUI; }
		}

		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			get { return GetCommandImage("ExportSheetsToDwgDxf.bmp"); }
		}

		public override void ToolClick(ToolClickEventArgs e)
		{
			commandUI.ToolClick(e);
		}

		public override string HelpTopic
		{
			get { return  ""; }
		}

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			Tool.SharedProps.Enabled = (CurrentProject != null);
		}

		public override void Execute(params Object[] Parameters)
		{
			// Building the panel only once keeps it, and whatever it holds, across repeated runs
			// of the command.
			if (commandUI == null)
			{
				commandUI = new ExportSheetsToDwgDxfCmdUI(this);
			}
			ShowCommand();
		}
		public override Feature[] LicenseCodes
		{
			get
			{
				// A new array is built on each read, so a caller that changes it does not affect
				// later reads.
				return new[] { Feature.Tool1000 };
			}
		}
	}
}
