using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure;

[System.Runtime.InteropServices.Guid("B929AA49-B73D-4BB7-A698-95D92EC150E8")]
[CommandAttribute]
public class CreateSurfaceCrossSectionFiguresCmd : CommandBaseJapan, ICommandIconExtension, ILicense
{
	private CreateSurfaceCrossSectionFiguresCmdUI commandUI;

	protected override string NamedDestination => "$SurfaceCrossSectionFigure";

	public override string Key => "$CreateSurfaceCrossSectionFiguresCmd";

	public override string CommandName => StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_CommandName;

	public override string Caption => StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_Caption;

	public override string Category => ToolCategoryStrings.Reports;

	public override ContainerControl CommandUI => commandUI;

	public override IRasterBitmap ImageSmall => GetCommandImage("$CreateSurfaceCrossSectionFiguresCmd_Small.ico", bypassCache: false);

	public CreateSurfaceCrossSectionFiguresCmd()
	{
		base.IsExclusive = true;
	}

	/// <summary>
	/// Called when a tool is clicked; passes the click on to the command's panel.
	/// </summary>
	/// <param name="e"></param>
	public override void ToolClick(ToolClickEventArgs e)
	{
		commandUI.ToolClick(e);
	}

	public override string HelpTopic => "$CreateSurfaceCrossSectionFiguresCmd_HelpTopic";

	/// <summary>
	/// Update the UI based on the current container
	/// </summary>
	/// <param name="Tool">The shared tool that should be updated</param>
	/// <param name="CurrentProject">The current project that may enable or disable the Tool</param>
	public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
	{
		Tool.SharedProps.Enabled = CurrentProject != null;
	}

	/// <summary>
	/// In some instances it is necessary to execute the dialog without activation. This function is the one that should be called.
	/// </summary>
	/// <param name="Parameters"></param>
	public override void Execute(params object[] Parameters)
	{
		if (commandUI == null)
		{
			commandUI = new CreateSurfaceCrossSectionFiguresCmdUI(this);
		}
		ShowCommand();
	}

	public override Feature[] LicenseCodes
	{
		get
		{
			Feature[] array = new Feature[1];
			array[0] = (Feature)6;
			return array;
		}
	}
}
