using System.Runtime.InteropServices;

namespace Brimeto.Vis.UI.PdfCommands
{
	// We use COM Callable Wrapper because we must be accessed from non CLR VisionCAD.
	[Guid("FAD03C19-0AB0-4DEE-B693-51A416395FB3")]
	public class QuickHelp : Brimeto.Vce.UI.BaseCommands.CommandBase, Brimeto.Sdk.UI.ICommandIconExtension
	{
		public override string Key
		{
			get
			{
				return Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.QuickHelp_Key;
			}
		}
		public override string CommandName
		{
			get
			{
				return Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.QuickHelp_CommandName;
			}
		}
		public override string Caption
		{
			get
			{
				return Brimeto.Vis.UI.PdfCommands.StrongTypedStringTable.QuickHelp_Caption;
			}
		}
		public override string Category
		{
			get
			{
				return Brimeto.Sdk.UI.ToolCategoryStrings.Tools;
			}
		}
		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			// Return the image file name we embed into our assembly.
			get
			{
				return base.GetCommandImage("QuickHelp.ico");
			}
		}
		public override string HelpTopic
		{
			get
			{
				return "ast.chm::/UserNames_PDFIn/07-Quick_Help.htm";
			}
		}
		public override void Execute(params object[] Parameters)
		{
			// Get our text based on the command execution parameter.
			Brimeto.Vis.UI.Core.CDlgStickyNote note = Brimeto.Vis.UI.Core.CDlgStickyNote.GetCurrent(true);

			// This command requires a project.
			if (null != Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject)
			{
				try
				{
					if (Parameters != null && Parameters.Length > 0 && Parameters[0] is string)
					{
						note.LoadFromXaml((string)Parameters[0]);
					}
				}
				catch 
				{ 
				}
			}

			// Make it visible.
			note.ShowHelp();
		}
		public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, Brimeto.Vce.UI.UIManager.UIProject CurrentProject)
		{
			// We can't work without a project open.
			// If it was open it is now closed + hide the notes.
			if (null == CurrentProject)
			{
				Brimeto.Vis.UI.Core.CDlgStickyNote note = Brimeto.Vis.UI.Core.CDlgStickyNote.GetCurrent(false);
				if (null != note)
				{
					note.Close();
				}
			}

			Tool.SharedProps.Enabled = (null != CurrentProject);
		}
	}
}
