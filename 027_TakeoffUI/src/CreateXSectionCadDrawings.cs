/*
 * Registers a toolbar command that shows a panel for creating cross-section CAD drawings. Its key
 * and the resource lookups for its name and caption all come from ComName, and RunThisCmd runs the
 * command by that same key through the office command processor. Execute builds the panel on first
 * use and reuses it afterwards. ToolClick forwards clicks to that panel, so it relies on Execute
 * having run first.
 */
using System;
using System.Windows.Forms;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
	[CommandAttribute]
	[System.Runtime.InteropServices.Guid("5815501e-2b48-11de-a882-001c231647e0")]
	public class CreateXSectionCadDrawings : CommandBase, ILicense, Brimeto.Sdk.UI.ICommandIconExtension
	{
		
		/// <summary>
		/// The key is also the resource-string prefix, so the caption is looked up as
		/// "CreateXSectionCadDrawings.Text".
		/// </summary>
		private static string ComName = "CreateXSectionCadDrawings";

		
		public override string Key
		{
			get
			{
				return ComName;
			}
		}

		public CreateXSectionCadDrawings()
		{
		}

		
		public override string CommandName
		{
			get
			{
				return Takeoff.UI.AssemblyContext.GetResourceString(ComName + ".Name");
			}
		}

		public override string Caption
		{
			get
			{
				return Takeoff.UI.AssemblyContext.GetResourceString(ComName + ".Text");
			}
		}

		public override string Category
		{
			get
			{
				return Brimeto.Sdk.UI.ToolCategoryStrings.Takeoff;
			}
		}

		public override ContainerControl CommandUI
		{
			get
			{
				return this.ucUI;
			}
		}

		public static void RunThisCmd()
		{
			Brimeto.Sdk.UI.IExecuteCommandProcessor commandProcessor = (Brimeto.Sdk.UI.IExecuteCommandProcessor)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor;
			commandProcessor.ExecuteCommand(ComName);
		}

		public override string HelpTopic
		{
			get
			{
				return "";
			}
		}

		public override void Execute(params object[] Parameters)
		{
			// Lazy creation keeps one panel per command instance, so repeated runs show the same
			// panel.
			if (this.ucUI == null)
			{
				this.ucUI = new CreateXSectionCadDrawingsUI(this);
			}
			base.ShowCommand();
		}

		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			get
			{
				return base.GetCommandImage("Takeoff.UI.Publish_DataExchange.gif", false);
			}
		}

		public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
		{
			// The tool is enabled only while a project is open.
			Tool.SharedProps.Enabled = CurrentProject != null;
		}

		public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			ucUI.ToolClick(e);
		}

		public override Feature[] LicenseCodes
		{
			get
			{
				Feature[] licenseCodes = new Feature[1];
				// This single demo feature code is the only license the command lists.
				licenseCodes[0] = Feature.TROMIS_SA_PRODUCT_DEMO;
				return licenseCodes;
			}
		}

		private CreateXSectionCadDrawingsUI ucUI;
	}
}
